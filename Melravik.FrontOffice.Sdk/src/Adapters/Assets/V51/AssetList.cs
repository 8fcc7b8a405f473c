/*
 * Models a page of assets with optional filters and converts it to and from a bXML message.
 * CreateFromXml accepts sparse input: blank text or a missing bXML root gives an empty list, a
 * Filters element yields one string filter and up to two list filters, and each Asset element
 * becomes an Asset with its attributes. ToXml writes a MessageInfo header (version 5.10, UTC
 * creation time, document type Directa_AssetList), then the filters when set, then an Assets
 * element even when there are no assets. RequestAssetID is neither read nor written, so it stays 0
 * after parsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melravik.FrontOffice.Sdk.Xml;

namespace Melravik.FrontOffice.Sdk.Adapters.Assets.V51 {
	/// <summary>
	/// Asset list.
	/// </summary>
	[Serializable]
	public class AssetList {
		/// <summary>
		/// Initializes a new instance of the <see cref="AssetList"/> class.
		/// </summary>
		public AssetList() {
			Assets = new List<Asset>();
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AssetList"/> class.
		/// </summary>
		/// <param name="assets">The assets.</param>
		public AssetList(params Asset[] assets)
			: this() {
			// A caller can pass an explicit null array to the params overload; without this guard
			// AddRange would throw ArgumentNullException.
			if (assets != null) Assets.AddRange(assets);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="AssetList"/> class.
		/// </summary>
		/// <param name="assets">The assets.</param>
		public AssetList(IEnumerable<Asset> assets)
			: this() {
			if (assets != null) Assets.AddRange(assets);
		}
		/// <summary>
		/// Gets or sets the filters.
		/// </summary>
		/// <value>
		/// The filters.
		/// </value>
		public AssetFilters Filters { get; set; }
		/// <summary>
		/// Gets or sets the assets.
		/// </summary>
		/// <value>
		/// The assets.
		/// </value>
		public List<Asset> Assets { get; set; }
		/// <summary>
		/// Adds the specified asset.
		/// </summary>
		/// <param name="asset">The asset.</param>
		/// <returns>Asset list with item added.</returns>
		public AssetList Add(Asset asset) {
			// Assets has a public setter and may have been set to null, so it is recreated before
			// adding.
			if (Assets == null) Assets = new List<Asset>();
			Assets.Add(asset);
			// Returning this allows chaining, e.g. list.Add(a).Add(b) leaves two assets, in that
			// order.
			return this;
		}
		/// <summary>
		/// Adds the specified assets.
		/// </summary>
		/// <param name="assets">The assets.</param>
		/// <returns>Asset list with items added.</returns>
		public AssetList Add(IEnumerable<Asset> assets) {
			if (Assets == null) Assets = new List<Asset>();
			// A null sequence makes AddRange throw ArgumentNullException; a non-null one is
			// enumerated at once.
			Assets.AddRange(assets);
			return this;
		}
		/// <summary>
		/// Create asset list.
		/// </summary>
		/// <param name="xml">The xml.</param>
		/// <returns>Asset list.</returns>
		public static AssetList CreateFromXml(string xml) {
			var assets = new AssetList();
			// Blank input returns an empty list whose Filters stay null.
			if (xml.IsTrimmedNullOrEmpty()) return assets;
			// Builds one list filter from a ListFilter element; a Selected element is read with
			// the XElement bool cast, which accepts true, false, 1 or 0 and throws FormatException
			// on other text.
			Func<XElement, AssetListFilter> createAssetListFilter = listFilterElm => new AssetListFilter { Caption = listFilterElm.ElementValue("Caption", String.Empty), ListItems = listFilterElm.Elements("ListItem").Select(listItemElm => new AssetListItem { Caption = listItemElm.ElementValue("Caption", String.Empty), Value = listItemElm.ElementValue("Value", String.Empty), Selected = listItemElm.IfElement("Selected", e => (bool)e) }).ToList() };
			// XDocument.Parse throws XmlException on malformed text; a well-formed document with
			// another root name yields an empty list.
			var bxmlElm = XDocument.Parse(xml).Element("bXML");
			if (bxmlElm == null) return assets;
			var filtersElm = bxmlElm.Element("Filters");
			if (filtersElm != null) {
				// Filters is created whenever the element exists, even if it has no recognised
				// children.
				assets.Filters = new AssetFilters();
				filtersElm.IfElement("StringFilter", stringFilterElm => {
					assets.Filters.StringFilter = new AssetStringFilter();
					assets.Filters.StringFilter.Caption = stringFilterElm.ElementValue("Caption", String.Empty);
					assets.Filters.StringFilter.Value = stringFilterElm.ElementValue("Value", String.Empty);
				});
				var listFilters = filtersElm.Elements("ListFilter").Select(createAssetListFilter).ToList();
				// Only the first two ListFilter elements are used.
				if (listFilters.Count > 0) assets.Filters.ListFilter1 = listFilters[0];
				if (listFilters.Count > 1) assets.Filters.ListFilter2 = listFilters[1];
			}
			var assetsElm = bxmlElm.Element("Assets");
			if (assetsElm == null) return assets;
			// Add enumerates the lazy Select at once. AssetIdentifier uses a string cast and stays
			// null when absent, while the other text fields fall back to String.Empty.
			assets.Add(assetsElm.Elements("Asset").Select(asset => new Asset {
				AssetIdentifier = (string)asset.Element("AssetIdentifier"),
				Tag = asset.ElementValue("Tag", String.Empty),
				Type = asset.ElementValue("Type", String.Empty),
				Name = asset.ElementValue("Name", String.Empty),
				Owner = asset.ElementValue("Owner", String.Empty),
				ModelNumber = asset.ElementValue("ModelNumber", String.Empty),
				SerialNumber = asset.ElementValue("SerialNumber", String.Empty),
				Url = asset.ElementValue("Url", String.Empty),
				Attributes = CreateAssetAttributes(asset)
			}));
			return assets;
		}
		private static List<AssetAttribute> CreateAssetAttributes(XElement assetElement) {
			// A missing Attributes element gives an empty list rather than null, so Asset.Add
			// still works on parsed assets.
			if (assetElement.Element("Attributes") == null) return new List<AssetAttribute>();
			return assetElement.Element("Attributes").Elements("Attribute").Select(attr => new AssetAttribute { Name = (string)attr.Element("Name"), Value = (string)attr.Element("Value") }).ToList();
		}
		/// <summary>
		/// To the xml.
		/// </summary>
		/// <returns>Xml document as string.</returns>
		public string ToXml() {
			// The header is built on each call, so CreatedDateTime reflects when ToXml runs,
			// written by XElement in round-trip format with a trailing Z for UTC.
			var xdoc = new XDocument(
					new XElement("bXML",
					new XElement("MessageInfo",
						new XElement("Version", "5.10"),
						new XElement("CreatedDateTime", DateTime.UtcNow),
						new XElement("SequenceNo", "1"),
						new XElement("DocumentType", "Directa_AssetList"))));
			// Blank optional asset fields are omitted. AssetIdentifier is always written and
			// becomes an empty element when null. Attributes appears only when the list has
			// entries. Parsing the output back therefore turns omitted fields into String.Empty.
			xdoc.Element("bXML").Add(
				XBXmlElement.CreateIf(Filters != null, () => new XElement("Filters",
					XBXmlElement.CreateIf(Filters.StringFilter != null, Filters.StringFilter, stringFilter => new XElement("StringFilter", 
						new XElement("Caption", stringFilter.Caption), 
						new XElement("Value", stringFilter.Value))),
					XBXmlElement.CreateIf(Filters.ListFilter1 != null, Filters.ListFilter1, listFilter => new XElement("ListFilter", 
						new XElement("Caption", listFilter.Caption), 
						listFilter.ListItems.Select(item => new XElement("ListItem", 
							new XElement("Caption", item.Caption), 
							new XElement("Value", item.Value), 
							new XElement("Selected", item.Selected)))
						)),
						XBXmlElement.CreateIf(Filters.ListFilter2 != null, Filters.ListFilter2, listFilter => new XElement("ListFilter", 
						new XElement("Caption", listFilter.Caption), 
						listFilter.ListItems.Select(item => new XElement("ListItem", 
							new XElement("Caption", item.Caption), 
							new XElement("Value", item.Value), 
							new XElement("Selected", item.Selected)))
						))
				)), 
				new XElement("Assets", Assets.Select(asset => new XElement("Asset", new XElement("AssetIdentifier", asset.AssetIdentifier),
					XBXmlElement.CreateIf(!asset.Tag.IsTrimmedNullOrEmpty(), asset, a => new XElement("Tag", a.Tag)),
					XBXmlElement.CreateIf(!asset.Type.IsTrimmedNullOrEmpty(), asset, a => new XElement("Type", a.Type)),
					XBXmlElement.CreateIf(!asset.Name.IsTrimmedNullOrEmpty(), asset, a => new XElement("Name", a.Name)),
					XBXmlElement.CreateIf(!asset.Owner.IsTrimmedNullOrEmpty(), asset, a => new XElement("Owner", a.Owner)),
					XBXmlElement.CreateIf(!asset.SerialNumber.IsTrimmedNullOrEmpty(), asset, a => new XElement("SerialNumber", a.SerialNumber)),
					XBXmlElement.CreateIf(!asset.ModelNumber.IsTrimmedNullOrEmpty(), asset, a => new XElement("ModelNumber", a.ModelNumber)),
					XBXmlElement.CreateIf(!asset.Url.IsTrimmedNullOrEmpty(), asset, a => new XElement("Url", a.Url)),
					XBXmlElement.CreateIf(asset.Attributes != null && asset.Attributes.Count > 0, asset.Attributes, attributes => new XElement("Attributes",
						attributes.Select(attribute => new XElement("Attribute", 
							new XElement("Name", attribute.Name), 
							new XElement("Value", attribute.Value)))
					))))));
			// Default ToString indents the output and omits any XML declaration.
			return xdoc.ToString();
		}
	}
}
