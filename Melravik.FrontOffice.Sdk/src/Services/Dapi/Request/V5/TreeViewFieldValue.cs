/*
 * Models a tree-view field value as a tree of nodes that can be selected, and converts it to and
 * from an XML Nodes document. TreeViewFieldValue is the root. TreeViewFieldValueBase holds the
 * ordered children and links each child added through AddChild back to its parent.
 * TreeViewFieldValueNode carries text, value, a Selected flag, an image URL and attributes, and
 * walks upward through ParentNode and Ancestors. LoadFromXml rebuilds the tree recursively, ToXml
 * writes it back in the same shape, and GetSelectedNodes flattens the selected nodes in
 * depth-first pre-order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Melravik.FrontOffice.Sdk.Services.Dapi.Request.V5
{
    [Serializable]
    public class TreeViewFieldValue : TreeViewFieldValueBase
    {
        public static TreeViewFieldValue FromXml(string xml)
        {
            var result = new TreeViewFieldValue();

            result.LoadFromXml(xml);

            return result;
        }

        /// <summary>
        /// Existing children are cleared first, so a repeated load replaces the tree instead of
        /// appending to it. Blank input leaves it empty. Only Node elements directly under the root
        /// element are read, and the root's name is not checked.
        /// </summary>
        public void LoadFromXml(string fieldValueXml)
        {
            childNodes.Clear();

            if (string.IsNullOrWhiteSpace(fieldValueXml)) { return;  }

            // XElement.Parse throws XmlException on malformed XML.
            XElement rootElement = XElement.Parse(fieldValueXml);

            foreach (var childNode in rootElement.Elements("Node"))
            {
                LoadNodeFromXml(this, childNode);
            }
        }

        /// <summary>
        /// XDocument.ToString without options writes indented XML.
        /// </summary>
        public string ToXml()
        {
            var xml = new XDocument();

            var rootElement = new XElement("Nodes");
            xml.Add(rootElement);

            foreach (var node in Children)
            {
                SerializeNode(rootElement, node);
            }

            return xml.ToString();
        }

        /// <summary>
        /// Text, Value, Selected and ImageUrl are always written. A null ImageUrl becomes an empty
        /// element and so reads back as an empty string. Attributes is written whenever the list is
        /// non-null, even if it is empty. A nested Nodes element appears only for nodes with
        /// children.
        /// </summary>
        private void SerializeNode(XElement parent, TreeViewFieldValueNode treeViewFieldValueNode)
        {
            var nodeElement = new XElement("Node");
            parent.Add(nodeElement);

            nodeElement.Add(new XElement("Text", treeViewFieldValueNode.Text));
            nodeElement.Add(new XElement("Value", treeViewFieldValueNode.Value));
            nodeElement.Add(new XElement("Selected", treeViewFieldValueNode.Selected));
            nodeElement.Add(new XElement("ImageUrl", treeViewFieldValueNode.ImageUrl));
            if (treeViewFieldValueNode.Attributes != null)
            {
                nodeElement.Add(new XElement("Attributes", treeViewFieldValueNode.Attributes.Select(attribute => new XElement("Attribute", new XAttribute("Key", attribute.Key), new XAttribute("Value", attribute.Value)))));
            }

            if (treeViewFieldValueNode.Children.Count() > 0)
            {
                var subNodesElement = new XElement("Nodes");
                nodeElement.Add(subNodesElement);

                foreach (var subNode in treeViewFieldValueNode.Children)
                {
                    SerializeNode(subNodesElement, subNode);
                }
            }
        }

        /// <summary>
        /// Text, Value and ImageUrl become null when their elements are missing. The bool cast
        /// needs a Selected element holding an xs:boolean value and throws otherwise.
        /// </summary>
        private void LoadNodeFromXml(TreeViewFieldValueBase parentNode, XElement nodeElement)
        {
            var treeViewFieldValueNode = new TreeViewFieldValueNode(parentNode);

            treeViewFieldValueNode.Text = (string)nodeElement.Element("Text");
            treeViewFieldValueNode.Value = (string)nodeElement.Element("Value");
            treeViewFieldValueNode.Selected = (bool)nodeElement.Element("Selected");
            treeViewFieldValueNode.ImageUrl = (string)nodeElement.Element("ImageUrl");

            if (nodeElement.Element("Attributes") != null)
            {
                foreach (var attributeElement in nodeElement.Element("Attributes").Elements("Attribute"))
                {
                    // Each Attribute element must carry both Key and Value attributes, and
                    // repeated keys are kept in order.
                    treeViewFieldValueNode.AddAttribute(attributeElement.Attribute("Key").Value, attributeElement.Attribute("Value").Value);
                }
            }

            {
                // The subtree is loaded before this node is attached, and each child is attached
                // to this node as its own load finishes.
                var subNodesElement = nodeElement.Element("Nodes");
                if (subNodesElement != null)
                {
                    foreach (var childNode in subNodesElement.Elements("Node"))
                    {
                        LoadNodeFromXml(treeViewFieldValueNode, childNode);
                    }
                }

                // The node already received its parent in the constructor. AddChild sets the link
                // again and appends the node, so siblings keep document order.
                parentNode.AddChild(treeViewFieldValueNode);
            }
        }

        /// <summary>
        /// Parents are visited before their descendants, and an unselected node is still searched.
        /// For root &gt; A (unselected) &gt; B (selected) &gt; C (selected) the result is [B, C].
        /// </summary>
        private void AddSelectedNodes(List<TreeViewFieldValueNode> selectedNodes, TreeViewFieldValueBase parentNode)
        {
            foreach (var node in parentNode.Children)
            {
                if (node.Selected)
                {
                    selectedNodes.Add(node);
                }
                AddSelectedNodes(selectedNodes, node);
            }
        }

        public IEnumerable<TreeViewFieldValueNode> GetSelectedNodes()
        {
            var selectedNodes = new List<TreeViewFieldValueNode>();
            AddSelectedNodes(selectedNodes, this);
            return selectedNodes;
        }
    }

    [Serializable]
    public abstract class TreeViewFieldValueBase
    {
        /// <summary>
        /// Top-level nodes point to the TreeViewFieldValue root, and deeper nodes point to their
        /// parent node.
        /// </summary>
        protected TreeViewFieldValueBase ParentNodeBase { get; set; }

        protected List<TreeViewFieldValueNode> childNodes = new List<TreeViewFieldValueNode>();

        public IEnumerable<TreeViewFieldValueNode> Children
        {
            get { return childNodes; }
            // Assigned nodes keep whatever ParentNodeBase they already had.
            set
            {
                childNodes.Clear();
                childNodes.AddRange(value);
            }
        }

        public bool HasChildren
        {
            get
            {
                return childNodes.Count > 0;
            }
        }

        public void AddChild(TreeViewFieldValueNode childNode)
        {
            childNode.ParentNodeBase = this;
            childNodes.Add(childNode);
        }

        public TreeViewFieldValueNode AddChild()
        {
            var child = new TreeViewFieldValueNode(this);
            AddChild(child);
            return child;
        }

        /// <summary>
        /// The image URL defaults to an empty string rather than null.
        /// </summary>
        public TreeViewFieldValueNode AddChild(string text, string value, bool selected, string imageUrl = "")
        {
            var child = new TreeViewFieldValueNode(this);
            child.Text = text;
            child.Value = value;
            child.Selected = selected;
            child.ImageUrl = imageUrl;
            AddChild(child);
            return child;
        }

        /// <summary>
        /// The given list is assigned directly as the node's Attributes.
        /// </summary>
        public TreeViewFieldValueNode AddChild(string text, string value, bool selected, string imageUrl, List<KeyValuePair<string, string>> attributes)
        {
            var child = new TreeViewFieldValueNode(this);
            child.Text = text;
            child.Value = value;
            child.Selected = selected;
            child.ImageUrl = imageUrl;
            child.Attributes = attributes;
            AddChild(child);
            return child;
        }
    }

    [Serializable]
    public class TreeViewFieldValueNode : TreeViewFieldValueBase
    {
        public TreeViewFieldValueNode(TreeViewFieldValueBase parentNode)
        {
            this.ParentNodeBase = parentNode;
            this.Attributes = new List<KeyValuePair<string, string>>();
        }

        public string Text { get; set; }

        public string Value { get; set; }

        public bool Selected { get; set; }

        public string ImageUrl { get; set; }

        public List<KeyValuePair<string, string>> Attributes { get; set; }

        public TreeViewFieldValueNode AddAttribute(string key, string value)
        {
            Attributes.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        /// <summary>
        /// Returns the value of the first pair with that key. A missing key yields the default
        /// pair, whose Value is null.
        /// </summary>
        public string GetAttribute(string key)
        {
            var pair = Attributes.FirstOrDefault(a => a.Key == key);
            return pair.Value;
        }

        /// <summary>
        /// Top-level nodes return null here, because their parent is the root TreeViewFieldValue
        /// and not a node.
        /// </summary>
        public TreeViewFieldValueNode ParentNode
        {
            get
            {
                if (ParentNodeBase is TreeViewFieldValueNode)
                {
                    return (TreeViewFieldValueNode)ParentNodeBase;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Lazily yields the nearest parent first and stops before the root. For C under B under A,
        /// C.Ancestors() gives B then A.
        /// </summary>
        public IEnumerable<TreeViewFieldValueNode> Ancestors()
        {
            TreeViewFieldValueNode n = ParentNode;
            while (n != null)
            {
                yield return n;
                n = n.ParentNode;
            }
        }
    }
}
