using System;

namespace Melravik.FrontOffice.Sdk.Adapters.TreeView.V80
{
    /// <summary>
    /// A message shown beside the tree; Type is "info", "warning" or "error".
    /// </summary>
    [Serializable]
    public class TreeViewMessage
    {
        public string Message { get; set; }

        public string Type { get; set; }
    }
}
