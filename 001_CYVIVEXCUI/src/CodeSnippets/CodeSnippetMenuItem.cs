/*
 * Builds a tree of code-snippet menu entries: folder nodes group the entries, and leaf nodes
 * return source text as strings. AssembleMenuItems creates a root "CUI" node with three branches:
 * fixed executor one-liners, a default IComosUbiqule implementation, and a static-class branch.
 * The static-class branch queries the environment for interface-administration objects while it is
 * being constructed, so its entries show the objects that existed when the menu was assembled. The
 * generated WorkflowUtils accessors are named Registration and RestAPI, and the ExecuteRegister
 * snippet calls those names, so it compiles only next to such accessors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using CYVIVEX.Injection;
using CYVIVEX.Interface;
using CYVIVEX.Interface.CUI.Properties;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI.CodeSnippets
{
	/// <summary>
	/// This base node has a key, display text, an image and children. Its own GetCodeSnippet
	/// returns an empty string, so plain instances act as folders, while subclasses override it to
	/// generate text.
	/// </summary>
	internal class CodeSnippetMenuItem : ICodeSnippetMenuItem
	{
		/// <summary>
		/// Children are kept in insertion order, which is their menu order. AddItem skips any
		/// object that List.Contains already finds; the classes here don't override Equals, so two
		/// distinct nodes with the same Key can both be added.
		/// </summary>
		private List<ICodeSnippetMenuItem> m_items = new List<ICodeSnippetMenuItem>();

		public string Key { get; private set; }
		public string Text { get; set; }
		public bool Enabled { get { return true; } }
		public Image Image { get; set; }
		public Color? ImageTransparentColor { get; set; }

		/// <summary>
		/// Rejects a null or empty key, so GetItem's c.Key.Equals call never meets a null key on
		/// nodes of this class. Every node starts with the C# code-file icon and magenta as its
		/// transparent colour.
		/// </summary>
		public CodeSnippetMenuItem(string key)
		{
			if(string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException("key");
			}
			Key = key;
			Image = Resources.VSProject_CSCodefile;
			ImageTransparentColor = Color.Magenta;
		}

		/// <summary>
		/// Each access copies the list into a new array, so callers cannot change the children
		/// through it.
		/// </summary>
		public ICodeSnippetMenuItem[] Items
		{
			get { return m_items.ToArray(); }
		}

		public void AddItem(ICodeSnippetMenuItem item)
		{
			if(!m_items.Contains(item))
			{
				m_items.Add(item);
			}
		}

		/// <summary>
		/// Searches only the direct children, not deeper levels, comparing keys exactly and
		/// case-sensitively. The first match is returned, and null if no child matches.
		/// </summary>
		public ICodeSnippetMenuItem GetItem(string key)
		{
			if(Items != null)
			{
				foreach(ICodeSnippetMenuItem c in Items)
				{
					if(c.Key.Equals(key))
					{
						return c;
					}
				}
			}
			return null;
		}

		public virtual string GetCodeSnippet()
		{
			return "";
		}

		/// <summary>
		/// Builds a new tree on each call. Only the static-class branch uses the environment.
		/// </summary>
		public static CodeSnippetMenuItem AssembleMenuItems(CYVIVEXEnvironment environment)
		{
			if(environment == null)
			{
				throw new ArgumentNullException("environment");
			}

			CodeSnippetMenuItem item = new CodeSnippetMenuItem("CUI")
			{
				Text = "CUI",
				Image = Resources.CUI
			};
			
			CodeSnippetMenuItem executorRoot = new CodeSnippetMenuItem("Executors")
			{
				Text = "Executor Snippets",
				Image = Resources.ExecutorImage
			};
			// Each executor snippet is a single return statement that passes this to the
			// constructor, so it compiles only inside an instance member.
			executorRoot.AddItem(new ExecutorSnippet("ReadFromComosRestApiExecutor", "return new CYVIVEX.CUI.ReadFromComosRestApiExecutor(this);"));
			executorRoot.AddItem(new ExecutorSnippet("WriteToComosRestApiExecutor", "return new CYVIVEX.CUI.WriteToComosRestApiExecutor(this);"));
			executorRoot.AddItem(new ExecutorSnippet("PollFromComosExecutor", "return new CYVIVEX.CUI.PollFromComosExecutor(this);"));
			executorRoot.AddItem(new ExecutorSnippet("ExportExecutor", "return new CYVIVEX.CUI.ExportExecutor(this);"));
			executorRoot.AddItem(new ExecutorSnippet("FullImportExecutor", "return new CYVIVEX.CUI.ReadAndImportExecutor(this);"));

			CodeSnippetMenuItem icomosRoot = new CodeSnippetMenuItem("Implement IComosUbiqule")
			{
				Text = "Implement IComosUbiqule",
				Image = Resources.IComosUbiquleImage
			};
			icomosRoot.AddItem(new ComosUbiquleSnippet("IComosUbiqule"));

			// Building this node already reads the environment and creates its submenus.
			StaticClassMenuItem staticClassRoot = new StaticClassMenuItem("Static class", environment)
			{
				Text = "Static class",
				Image = Resources.RegisterImage
			};
			
			item.AddItem(executorRoot);
			item.AddItem(icomosRoot);
			item.AddItem(staticClassRoot);

			return item;
		}
	}

	/// <summary>
	/// This leaf emits one static accessor whose name is Method and which returns Admin.Name +
	/// ".SystemMetaClass(env)" cast to InterfaceAdministration. Example: Method "Registration" and
	/// an admin named IF_CUI_REGISTRATION produce "public static ...
	/// Registration(CYVIVEXEnvironment env)" returning IF_CUI_REGISTRATION.SystemMetaClass(env) as
	/// InterfaceAdministration. The admin's name is written into the code as it is.
	/// </summary>
	internal class InterfaceAdminAccessorSnippet : CodeSnippetMenuItem
	{
		protected InterfaceAdministration Admin { get; set; }
		protected string Method { get; private set; }

		public InterfaceAdminAccessorSnippet(string key, string method, InterfaceAdministration admin):base(key)
		{
			Admin = admin;
			Method = method;
		}

		/// <summary>
		/// Writes nothing when the builder is null. Admin is dereferenced without a check, so it
		/// has to be set.
		/// </summary>
		public void AppendCode(StringBuilder sb)
		{
			if(sb != null)
			{
				sb.AppendLine("    public static CYVIVEX.Interface.InterfaceAdministration " + Method + "(CYVIVEXEnvironment env)");
				sb.AppendLine("    {");
				sb.AppendLine("        return " + Admin.Name + ".SystemMetaClass(env) as CYVIVEX.Interface.InterfaceAdministration;");
				sb.AppendLine("    }");
			}
		}

		public override string GetCodeSnippet()
		{
			StringBuilder sb = new StringBuilder();
			AppendCode(sb);
			return sb.ToString();
		}
	}

	internal class StaticClassMenuItem : CodeSnippetMenuItem
	{
		/// <summary>
		/// These are the admin names treated as the dedicated registration and REST API objects.
		/// They are compared exactly and case-sensitively.
		/// </summary>
		protected const string IF_ADMIN_REG = "IF_CUI_REGISTRATION";
		protected const string IF_ADMIN_API = "IF_CUI_RESTAPI";
		/// <summary>
		/// These values are both the submenu keys and the names of the generated accessor methods.
		/// </summary>
		public const string REGISTRATION = "Registration";
		public const string REST_API = "RestAPI";

		protected CYVIVEXEnvironment Environment { get; set; }

		public StaticClassMenuItem(string key, CYVIVEXEnvironment environment):base(key)
		{
			Environment = environment ?? throw new ArgumentNullException("environment");
			BuildSubMenus();
		}

		/// <summary>
		/// The order of the AddItem calls sets the menu order: the class snippet, then a fallback
		/// folder for each role that has no dedicated admin, then ExecuteRegister. Example: if only
		/// IF_CUI_REGISTRATION exists, WorkflowUtils gets a Registration accessor and a RestAPI
		/// placeholder comment. A RestAPI folder then lists every other suitable admin, and no
		/// Registration folder is shown.
		/// </summary>
		private void BuildSubMenus()
		{
			// known "defaults"
			InterfaceAdminAccessorSnippet defaultReg = null;
			InterfaceAdminAccessorSnippet defaultAPI = null;

			// fallback items
			CodeSnippetMenuItem registrationItems = new CodeSnippetMenuItem(REGISTRATION)
			{
				Text = "Registration Access",
				Image =
					Resources.RegisterImage
			};
			CodeSnippetMenuItem restApiItems = new CodeSnippetMenuItem(REST_API)
			{
				Text = "RestAPI Access",
				Image =
					Resources.RegisterImage
			};

			// find and create the items
			MetaClass metaClassInterfaceAdmin = Environment.GetSystemMetaClass(SystemObjects.COMOS_IF_ADMIN);
			// If no meta class is found, both defaults stay null. The menu then shows two empty
			// fallback folders, and the class snippet writes placeholder comments.
			if(metaClassInterfaceAdmin != null)
			{
				// Only instances that are InterfaceAdministration objects are considered.
				foreach(var item in metaClassInterfaceAdmin.AllInstances(null).OfType<InterfaceAdministration>())
				{
					if(Suitable(item))
					{
						// dedicated
						bool done = false;
						// If several instances share a dedicated name, the last one found replaces
						// the earlier default.
						if(item.Name.Equals(IF_ADMIN_REG))
						{
							defaultReg = new InterfaceAdminAccessorSnippet("REG" + item.ID, REGISTRATION, item);
							done = true;
						}

						// dedicated
						if(item.Name.Equals(IF_ADMIN_API))
						{
							defaultAPI = new InterfaceAdminAccessorSnippet("API" + item.ID, REST_API, item);
							done = true;
						}

						// generic
						if(!done)
						{
							// An admin with neither dedicated name is offered for both roles. The
							// "REG" or "API" prefix before its ID keeps the two keys apart.
							InterfaceAdminAccessorSnippet genericReg = new InterfaceAdminAccessorSnippet("REG" + item.ID, REGISTRATION, item)
							{
								Text = "Access " + item.Name + " as Registration"
							};
							InterfaceAdminAccessorSnippet genericApi = new InterfaceAdminAccessorSnippet("API" + item.ID, REST_API, item)
							{
								Text = "Access " + item.Name + " as RestAPI"
							};

							registrationItems.AddItem(genericReg);
							restApiItems.AddItem(genericApi);
						}

					}
				}

			}

			// build the menus
			AddItem(new StaticClassSnippet("Static class WorkflowUtils", defaultReg, defaultAPI));

			if(defaultReg == null)
			{
				AddItem(registrationItems);
			}
			if(defaultAPI == null)
			{
				AddItem(restApiItems);
			}

			// add execute register
			AddItem(new ExecuteRegisterSnippet("ExecuteRegister"));
		}

		/// <summary>
		/// Walks up the Inheritance chain and accepts the admin once an ancestor, never the admin
		/// itself, has the UID GuidUtility.COMOS_INTERFACE_ADMIN. It returns false when the chain
		/// reaches an ancestor that has no Inheritance or is not an InterfaceAdministration.
		/// </summary>
		private bool Suitable(InterfaceAdministration admin)
		{
			if(admin != null && admin.Inheritance != null)
			{
				if(admin.Inheritance.UID.Equals(GuidUtility.COMOS_INTERFACE_ADMIN))
				{
					return true;
				}
				else
				{
					return Suitable(admin.Inheritance as InterfaceAdministration);
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Emits the whole WorkflowUtils class, with the Registration accessor before the RestAPI one.
	/// A null accessor snippet is replaced by a comment asking for a manual entry.
	/// </summary>
	internal class StaticClassSnippet : CodeSnippetMenuItem
	{
		private InterfaceAdminAccessorSnippet m_regSnippet;
		private InterfaceAdminAccessorSnippet m_apiSnippet;

		public StaticClassSnippet(string key, InterfaceAdminAccessorSnippet reg, InterfaceAdminAccessorSnippet api):base(key)
		{
			Text = key;
			m_regSnippet = reg;
			m_apiSnippet = api;
		}

		public override string GetCodeSnippet()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("public static class WorkflowUtils");
			sb.AppendLine("{");
			sb.AppendLine("    //Provide public and static access to Interface related features");
			AppendInterfaceAdminCode(sb);
			sb.AppendLine("}");

			return sb.ToString();
		}

		private void AppendInterfaceAdminCode(StringBuilder sb)
		{
			if(m_regSnippet != null)
			{
				m_regSnippet.AppendCode(sb);
			}
			else
			{
				sb.AppendLine("    // No suitable Interface Admin object found for Registration. Please add an item manually!");
			}

			if(m_apiSnippet != null)
			{
				m_apiSnippet.AppendCode(sb);
			}
			else
			{
				sb.AppendLine("    // No suitable Interface Admin object found for RestAPI. Please add an item manually!");
			}
		}
	}

	/// <summary>
	/// The generated method calls RegistrationOrchestrator.ExecuteRegister only when both
	/// Registration(env) and RestAPI(env) return non-null. Its indentation suits pasting inside
	/// WorkflowUtils.
	/// </summary>
	internal class ExecuteRegisterSnippet : CodeSnippetMenuItem
	{
		public ExecuteRegisterSnippet(string key):base(key)
		{
			Text = key;
		}

		public override string GetCodeSnippet()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("    public static void ExecuteRegister(CYVIVEXEnvironment env)");
			sb.AppendLine("    {");
			sb.AppendLine("        CYVIVEX.Interface.InterfaceAdministration ifReg = Registration(env);");
			
			sb.AppendLine("        if (ifReg != null)");
			sb.AppendLine("        {");
			
			sb.AppendLine("            CYVIVEX.Interface.InterfaceAdministration ifAPI = RestAPI(env);");
			sb.AppendLine("            if (ifAPI != null)");
			sb.AppendLine("            {");
			sb.AppendLine("                CYVIVEX.CUI.Orchestration.RegistrationOrchestrator.ExecuteRegister(ifReg, ifAPI);");
			sb.AppendLine("            }");
			
			sb.AppendLine("        }");
			sb.AppendLine("    }");

			return sb.ToString();
		}
	}

	/// <summary>
	/// Emits default virtual versions of the five IComosUbiqule members: both force checks return
	/// false, both resets do nothing, and InterfaceAdministration returns null.
	/// </summary>
	internal class ComosUbiquleSnippet : CodeSnippetMenuItem
	{
		public ComosUbiquleSnippet(string key) : base(key)
		{
			Text = key;
		}

		public override string GetCodeSnippet()
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine("// ForceExportOnSave provides the possibility to define whether the current object should be updated (written) to Comos");
			sb.AppendLine("// return true if an update should happen; InterfaceAdministration must deliver the IF Admin object to do so");
			sb.AppendLine("// return false if no update is not required");
			sb.AppendLine("public virtual bool ForceExportOnSave()");
			sb.AppendLine("{");
			sb.AppendLine("\treturn false;");
			sb.AppendLine("}");
			sb.AppendLine("");
			
			sb.AppendLine("// in the case a ForceExportOnSave was requested, this method is called once the update was triggered");
			sb.AppendLine("// it can be used to reset properties");
			sb.AppendLine("public virtual void ResetForceExport()");
			sb.AppendLine("{}");
			sb.AppendLine("");

			sb.AppendLine("// ForceExportOnSave provides the possibility to define whether the current object should be updated (read) with data from Comos");
			sb.AppendLine("// return true if an update/read should happen; InterfaceAdministration must deliver the IF Admin object to do so");
			sb.AppendLine("// return false if no update is not required");
			sb.AppendLine("public virtual bool ForceImportOnSave()");
			sb.AppendLine("{");
			sb.AppendLine("\treturn false;");
			sb.AppendLine("}");
			sb.AppendLine("");

			sb.AppendLine("// in the case a ForceImportOnSave was requested, this method is called once the update was triggered");
			sb.AppendLine("// it can be used to reset properties");
			sb.AppendLine("public virtual void ResetForceImport()");
			sb.AppendLine("{}");
			sb.AppendLine("");

			sb.AppendLine("// if ForceExportOnSave or ForceImportOnSave was requested, this method is called ");
			sb.AppendLine("// it must deliver the interface admin object which is configured for the data exchange via rest api");
			sb.AppendLine("public virtual Interface.InterfaceAdministration InterfaceAdministration()");
			sb.AppendLine("{");
			sb.AppendLine("\treturn null;");
			sb.AppendLine("}");

			return sb.ToString();
		}
	}

	/// <summary>
	/// This leaf returns the code string given at construction, unchanged.
	/// </summary>
	internal class ExecutorSnippet : CodeSnippetMenuItem
	{
		private string m_code;

		public ExecutorSnippet(string key, string code):base(key)
		{
			Text = key;
			m_code = code;
		}

		public override string GetCodeSnippet()
		{
			return m_code;
		}
	}
}
