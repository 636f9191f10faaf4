namespace NetSuiteAdapter
{
    /// <summary>
    /// Keeps the file record alongside the generic document.
    /// </summary>
    public class NetSuiteDocument : GenericEntities.GenericDocument
    {
        NetSuiteDocumentHelper.NetSuite.File innerDoucment;
        public NetSuiteDocumentHelper.NetSuite.File InnerDoucment
        {
            get { return innerDoucment; }
            set { innerDoucment = value; }
        }

        /// <summary>
        /// The internalId of the file record, for loading its contents.
        /// </summary>
        public string FileId { get; set; }
    }
}
