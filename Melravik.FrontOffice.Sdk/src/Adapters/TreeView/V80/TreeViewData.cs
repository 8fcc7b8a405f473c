/*
 * Builds a tree-view result as a tree of nodes and serializes it two ways. TreeViewDataBase keeps
 * an ordered child list and points each node added through Add back to its container. TreeViewData
 * is the root: it also collects typed messages and renders the tree as a bXML TreeViewInbound
 * document. TreeViewDataNode carries the text, value, leaf and selectable flags, an optional image
 * URL and key/value attributes. The JavaScript converter turns the same tree into nested
 * dictionaries but does not read one back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Melravik.FrontOffice.Sdk.Xml;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Adapters.TreeView.V80
{
    [Serializable]
    public abstract class TreeViewDataBase : IEnumerable<TreeViewDataNode>
    {
        /// <summary>
        /// Set only by Add, so the root and any node placed through the Children setter keep a null
        /// Parent.
        /// </summary>
        public TreeViewDataBase Parent { get; private set; }

        /// <summary>
        /// Returns the container rather than the node, so chained Add calls create siblings. Adding
        /// the same node twice lists it twice, and its Parent is the last container it was added
        /// to.
        /// </summary>
        public TreeViewDataBase Add(TreeViewDataNode treeNode)
        {
            treeNode.Parent = this;
            treeNodes.Add(treeNode);
            return this;
        }

        /// <summary>
        /// Unlike Add, this returns the new node, so further AddNode calls on the result go one
        /// level deeper.
        /// </summary>
        public TreeViewDataNode AddNode(string text, string value, bool isLeaf = false, bool selectable = true, string imageUrl = null)
        {
            var newNode = new TreeViewDataNode(text, value, isLeaf: isLeaf, selectable: selectable, imageUrl: imageUrl);
            Add(newNode);
            return newNode;
        }

        public IEnumerable<TreeViewDataNode> Children
        {
            get { return treeNodes; }
            // The value is materialized before Clear, so a sequence built from this node's own
            // children still survives the reset. Nodes assigned this way do not get their Parent
            // set.
            set
            {
                var nodes = value.ToList();
                treeNodes.Clear();
                treeNodes.AddRange(nodes);
            }
        }

        /// <summary>
        /// Plain list indexing, so an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public TreeViewDataNode this[int index]
        {
            get { return treeNodes[index]; }
        }
        protected List<TreeViewDataNode> treeNodes = new List<TreeViewDataNode>();

        public IEnumerator<TreeViewDataNode> GetEnumerator()
        {
            return treeNodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return treeNodes.GetEnumerator();
        }
    }

    [Serializable]
    public class TreeViewData : TreeViewDataBase
    {
        public TreeViewData()
            : base()
        {
            Messages = new List<TreeViewMessage>();
        }

        public List<TreeViewMessage> Messages { get; set; }

        public TreeViewData AddMessageAsInfo(string message)
        {
            return AddMessage(message, "info");
        }

        public TreeViewData AddMessageAsWarning(string message)
        {
            return AddMessage(message, "warning");
        }

        public TreeViewData AddMessageAsError(string message)
        {
            return AddMessage(message, "error");
        }

        public TreeViewData AddMessage(string message, string type = "info")
        {
            Messages.Add(new TreeViewMessage { Message = message, Type = type });
            return this;
        }

        //Outbound
        public string ToXml()
        {
            var document = new XBXmlDocument(new BXmlMessageHeader
            {
                DocumentType = "TreeViewInbound",
                Version = "8.0",
                ToDomain = "Directa",
                ToIdentity = "Directa",
                ToPassword = "",
                FromDomain = "sdk",
                FromIdentity = "sdk",
                FromPassword = "",
                SenderDomain = "sdk",
                SenderIdentity = "sdk",
                SenderPassword = "",
                SequenceNumber = "1",
            });

            //body
            document.AddBXmlBody(SerializeRootAsXBXml());

            // With DisableFormatting the document is written as a single unindented string.
            return document.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The root Nodes element holds one Node per top-level child. A Messages element follows
        /// only when the list is non-null and non-empty. Otherwise null is passed in its place.
        /// </summary>
        private XBXmlElement SerializeRootAsXBXml()
        {
           return new XBXmlElement("Nodes",
                Children.Select(childNode => SerializeNodeAsXBXml(childNode)),
                Messages == null || Messages.Count == 0 ? null :
                new XBXmlElement("Messages",
                    Messages.Select(message =>
                        new XBXmlElement("Message", new XAttribute("type", message.Type), message.Message)
                    )
                )
            );
        }

        private XBXmlElement SerializeChildrenAsXBXml(IEnumerable<TreeViewDataNode> treeNodes)
        {
            return new XBXmlElement("Nodes", treeNodes.Select(childNode => SerializeNodeAsXBXml(childNode)));
        }

        /// <summary>
        /// Text, Value, IsLeaf and Selectable are always written. ImageUrl goes through
        /// CreateIfNotNull. An Attributes element is written only when the node has attributes,
        /// with Key and Value as XML attributes. For example, a node with two leaf children and no
        /// attributes gives Node with Text, Value, IsLeaf and Selectable, then a nested Nodes
        /// element holding two Node elements.
        /// </summary>
        private XBXmlElement SerializeNodeAsXBXml(TreeViewDataNode treeNode)
        {
            var result = new XBXmlElement("Node",
                    new XBXmlElement("Text", treeNode.Text),
                    new XBXmlElement("Value", treeNode.Value),
                    new XBXmlElement("IsLeaf", treeNode.IsLeaf),
                    new XBXmlElement("Selectable", treeNode.Selectable),
                    XBXmlElement.CreateIfNotNull("ImageUrl", treeNode.ImageUrl),
                    treeNode.Attributes.Count == 0 ? null :
                    new XBXmlElement("Attributes",
                        treeNode.Attributes.Select(a =>
                            new XBXmlElement("Attribute", new XAttribute("Key", a.Key), new XAttribute("Value", a.Value))
                        )
                    )
                );

            // Leaves get no empty Nodes element. Nesting recurses through SerializeChildrenAsXBXml
            // back into this method.
            if (treeNode.Children.Count() > 0)
            {
                result.Add(SerializeChildrenAsXBXml(treeNode.Children));
            }                

            return result;
        }
    }

    internal class TreeViewDataJavaScriptConverter : JavaScriptConverter
    {
        /// <summary>
        /// The input dictionary is ignored. Deserializing always yields an empty TreeViewData with
        /// no nodes or messages.
        /// </summary>
        public override object Deserialize(IDictionary<string, object> dictionary, Type type, JavaScriptSerializer serializer)
        {
            return new TreeViewData();
        }

        /// <summary>
        /// Every level gets a "nodes" key, even a node with no children. A root with one childless
        /// node A becomes {nodes:[{text,value,isLeaf,selectable,nodes:[]}]}. Image URLs, attributes
        /// and messages are not emitted.
        /// </summary>
        private void RecurseTreeView(Dictionary<string, object> level, TreeViewDataBase treeViewDataBase)
        {
            var returnNodes = new ArrayList();
            Dictionary<string, object> node;
            foreach (var childNode in treeViewDataBase.Children)
            {
                node = new Dictionary<string, object>();
                node.Add("text", childNode.Text);
                node.Add("value", childNode.Value);
                node.Add("isLeaf", childNode.IsLeaf);
                node.Add("selectable", childNode.Selectable);
                returnNodes.Add(node);
                RecurseTreeView(node, childNode);
            }
            level.Add("nodes", returnNodes);
        }

        public override IDictionary<string, object> Serialize(object obj, JavaScriptSerializer serializer)
        {
            var result = new Dictionary<string, object>();

            // Any other object serializes to an empty dictionary.
            if (obj is TreeViewDataBase)
            {
                RecurseTreeView(result, (obj as TreeViewDataBase));
            }

            return result;
        }

        /// <summary>
        /// Listing the root, the base and the node types routes all three through this converter.
        /// </summary>
        public override IEnumerable<Type> SupportedTypes
        {
            get
            {
                yield return typeof(TreeViewData);
                yield return typeof(TreeViewDataBase);
                yield return typeof(TreeViewDataNode);
            }
        }
    }

    [Serializable]
    public class TreeViewDataNode : TreeViewDataBase
    {
        /// <summary>
        /// A node made this way has empty text and value, is not a leaf, is selectable and has an
        /// empty attribute list.
        /// </summary>
        public TreeViewDataNode()
            : base()
        {
            this.Text = string.Empty;
            this.Value = string.Empty;
            this.IsLeaf = false;
            this.Selectable = true;
            this.Attributes = new List<KeyValuePair<string, string>>();
        }

        /// <summary>
        /// Chaining to this() creates the Attributes list before the given values overwrite the
        /// defaults. ImageUrl stays null unless passed.
        /// </summary>
        public TreeViewDataNode(string text, string value, bool isLeaf = false, bool selectable = true, string imageUrl = null)
            : this()
        {
            this.Text = text;
            this.Value = value;
            this.IsLeaf = isLeaf;
            this.Selectable = selectable;
            this.ImageUrl = imageUrl;
        }

        public TreeViewDataNode AddAttribute(string key, string value)
        {
            Attributes.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        public bool IsLeaf { get; set; }

        public bool Selectable { get; set; }

        public string ImageUrl { get; set; }

        /// <summary>
        /// A list of pairs keeps insertion order and allows duplicate keys.
        /// </summary>
        public List<KeyValuePair<string, string>> Attributes { get; set; }
    }
}
