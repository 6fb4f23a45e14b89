namespace CYVIVEX.DALVAVO.Utils
{
    using CYVIVEX.Service;

    /// <summary>
    /// Generic base class to write JSON files.
    /// </summary>
    /// <typeparam name="T">The DTO class to serialize.</typeparam>
    public abstract class BaseJsonWriter<T>
    {
        /// <summary>
        /// Transforms this writers source data into a dto.
        /// </summary>
        /// <returns></returns>
        public abstract T AssembleDetails();

        /// <summary>
        /// Serializes the output of <see cref="AssembleDetails"/>, if <see cref="JsonDeserializer.TrySerialize{T}(object, out string)"/> could write output to string.
        /// Override if your DTO class is a struct.
        /// </summary>
        /// <returns></returns>
        public virtual string Values()
        {
            {
                // A null result from AssembleDetails makes Values return null instead of
                // attempting serialization.
                T assembledData = AssembleDetails();
                if (assembledData != null && JsonDeserializer.TrySerialize(assembledData, out string serializedData))
                {
                    return serializedData;
                }
            }
            // Null is returned both when there is no data and when serialization fails. Callers
            // cannot tell these cases apart.
            return null;
        }
    }
}
