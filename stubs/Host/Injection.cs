// Stand-in for the host platform: the plug-in contracts (CYVIVEX.Injection) the host composes with MEF.
using System;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.Injection
{
    /// <summary>A class exported as a substitute replaces the type named in its SubstitudedBy attribute for the meta class in its ClassUID.</summary>
    public interface ISubstitute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class SubstitudedByAttribute : Attribute
    {
        public SubstitudedByAttribute(Type substituted) { Substituted = substituted; }
        public Type Substituted { get; }
        public string Reason { get; set; }
    }

    public interface ICyvivexPlugin
    {
        void Initialize(CYVIVEXEnvironment environment);
        void Terminate();
        bool Initialized();
    }

    public interface ICyvivexModule : ICyvivexPlugin
    {
        ISystemDefinitionProvider SystemDefinitionsProvider { get; }
    }
}
