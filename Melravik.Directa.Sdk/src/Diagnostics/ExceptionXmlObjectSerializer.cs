namespace Melravik.Directa.Sdk.Diagnostics
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml;

    /// <summary>
    /// Write-only serializer. Reading yields nothing, and the start, content and end steps write
    /// nothing, so all output comes from WriteObject.
    /// </summary>
    internal sealed class ExceptionXmlObjectSerializer : XmlObjectSerializer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Diagnostics.ExceptionXmlObjectSerializer"/> class
        /// </summary>
        public ExceptionXmlObjectSerializer()
        {
        }

        /// <summary>
        /// Always returns false
        /// </summary>
        /// <param name="reader">Not used</param>
        /// <returns>Not used</returns>
        public override bool IsStartObject(XmlDictionaryReader reader)
        {
            return false;
        }

        /// <summary>
        /// Always returns null
        /// </summary>
        /// <param name="reader">Not used</param>
        /// <param name="verifyObjectName">Not used</param>
        /// <returns>Not used</returns>
        public override object ReadObject(XmlDictionaryReader reader, bool verifyObjectName)
        {
            return null;
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        /// <param name="writer">Not used</param>
        /// <param name="graph">Not used</param>
        public override void WriteStartObject(XmlDictionaryWriter writer, object graph)
        {
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        /// <param name="writer">Not used</param>
        /// <param name="graph">Not used</param>
        public override void WriteObjectContent(XmlDictionaryWriter writer, object graph)
        {
        }

        /// <summary>
        /// Does nothing
        /// </summary>
        /// <param name="writer">Not used</param>
        public override void WriteEndObject(XmlDictionaryWriter writer)
        {
        }

        /// <summary>
        /// Writes the raw exception definition to the writer
        /// </summary>
        /// <param name="writer">The writer to use</param>
        /// <param name="graph">The exception</param>
        public override void WriteObject(XmlDictionaryWriter writer, object graph)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            var exception = graph as Exception;
            // A graph that is null or not an Exception writes nothing, but a null writer still
            // throws first.
            if (exception != null)
            {
                // WriteRaw does no escaping, so the FormatAsXml text goes into the stream as-is.
                // It must itself be well-formed XML for the result to parse.
                writer.WriteRaw(exception.FormatAsXml());
            }
        }
    }
}
