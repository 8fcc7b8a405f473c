/*
 * Carries a page of assets plus the optional filter definitions shown with them, and converts both
 * to and from a bXML document. CreateFromXml parses a string into a new list, filling Filters only
 * when a Filters element exists and adding assets through Add, with CreateAssetAttributes building
 * each asset's attribute list. ToXml goes the other way, writing a fixed MessageInfo header, then
 * the filters, then every asset, leaving out blank optional fields. Selected flags are written as
 * true or false, the form the bool cast in CreateFromXml reads back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Melravik.Directa.Sdk.Xml;

namespace Melravik.Directa.Sdk.WebServices.Assets
{
	public class AssetList
	{
		public AssetList()
		{
			Assets = new List<Asset>();
		}

		/// <summary>
		/// Copies the given assets into the list made by the parameterless constructor; a null
		/// array leaves it empty.
		/// </summary>
		public AssetList(params Asset[] assets) : this()
		{
			if ( assets != null )
			{
				Assets.AddRange( assets );
			}
		}

		public AssetList( IEnumerable<Asset> assets ) : this()
		{
			if ( assets != null )
			{
				Assets.AddRange( assets );
			}
		}

		public AssetFilters Filters { get; set; }

		public List<Asset> Assets { get; set; }

		/// <summary>
		/// Recreates the list if Assets was set to null through its public setter, and returns this
		/// so calls can be chained, e.g. list.Add(a).Add(b).
		/// </summary>
		public AssetList Add( Asset asset )
		{
			if ( Assets == null )
			{
				Assets = new List<Asset>();
			}
			Assets.Add( asset );
			return this;
		}

		/// <summary>
		/// Same chaining as the single-item Add; AddRange enumerates the whole sequence, so a lazy
		/// query such as the one in CreateFromXml runs here, once.
		/// </summary>
		public AssetList Add( IEnumerable<Asset> assets )
		{
			if ( Assets == null )
			{
				Assets = new List<Asset>();
			}
			Assets.AddRange( assets );
			return this;
		}

		/// <summary>
		/// Builds a list from bXML text. Null or blank input and a missing bXML root both give a
		/// list with no assets and Filters left null; malformed text makes XDocument.Parse throw an
		/// XmlException.
		/// </summary>
		public static AssetList CreateFromXml( string xml )
		{
			var assets = new AssetList();
			if ( xml.IsTrimmedNullOrEmpty() )
			{
				return assets;
			}
			var xdoc = XDocument.Parse( xml );

			var xbXml = xdoc.Element( "bXML" );
			if ( xbXml == null )
			{
				return assets;
			}

			// Filters is created only when a Filters element exists, so a document without one
			// leaves Filters null.
			var filtersElm = xbXml.Element( "Filters" );
			if ( filtersElm != null )
			{
				if ( assets.Filters == null )
				{
					assets.Filters = new AssetFilters();
				}

				// Parse string filter.
				filtersElm.IfElement( "StringFilter",
									  stringFilterElm =>
										  {
											  // A StringFilter element fills Caption and Value
											  // from its children, passing string.Empty as the
											  // fallback argument for each.
											  if ( assets.Filters.StringFilter == null )
											  {
												  assets.Filters.StringFilter = new AssetStringFilter();
											  }
											  assets.Filters.StringFilter.Caption = stringFilterElm.ElementValue( "Caption", string.Empty );
											  assets.Filters.StringFilter.Value = stringFilterElm.ElementValue( "Value", string.Empty );
										  } );

				// Parse list filters.
				var listFilters =
					filtersElm.Elements( "ListFilter" ).Select( listFilterElm => new AssetListFilter
					{
						Caption = listFilterElm.ElementValue( "Caption", string.Empty ),
						ListItems =
							listFilterElm.Elements( "ListItem" ).Select( listItemElm => new AssetListItem
							{
								Caption = listItemElm.ElementValue( "Caption", string.Empty ),
								Value = listItemElm.ElementValue( "Value", string.Empty ),
								Selected = listItemElm.IfElement( "Selected", e => ( bool )e ),
							} ).ToList(),
					} ).ToList();

				// We have a global max limit of two list filters so a direct approach is used.
				if ( listFilters.Count > 0 )
				{
					// ListFilter elements map by position: the first fills ListFilter1 and, when
					// there are exactly two, the second fills ListFilter2; with three only
					// ListFilter1 is set. Each ListItem's Selected is read with the XElement bool
					// cast, which accepts true, false, 1 and 0 and throws FormatException on other
					// text.
					assets.Filters.ListFilter1 = listFilters[0];
				}
				if ( listFilters.Count == 2 )
				{
					assets.Filters.ListFilter2 = listFilters[1];
				}
			}

			// Parse assets.
			var assetsElm = xbXml.Element( "Assets" );
			// Without an Assets element the list is returned with any parsed filters but no
			// assets.
			if ( assetsElm == null )
			{
				return assets;
			}

			// AssetIdentifier uses the XElement string cast, so a missing element gives null,
			// while the other text fields go through ElementValue with string.Empty as the
			// fallback argument.
			assets.Add( assetsElm.Elements( "Asset" ).Select( asset => new Asset
			{
				AssetIdentifier = ( string )asset.Element( "AssetIdentifier" ),
				Tag = asset.ElementValue( "Tag", string.Empty ),
				Type = asset.ElementValue( "Type", string.Empty ),
				Name = asset.ElementValue( "Name", string.Empty ),
				Owner = asset.ElementValue( "Owner", string.Empty ),
				ModelNumber = asset.ElementValue( "ModelNumber", string.Empty ),
				SerialNumber = asset.ElementValue( "SerialNumber", string.Empty ),
				Url = asset.ElementValue( "Url", string.Empty ),
				// Initialize the asset attributes.
				Attributes = CreateAssetAttributes( asset )
			} ) );

			return assets;
		}

		/// <summary>
		/// Builds the attribute list for one Asset element; a missing Attributes element gives an
		/// empty list rather than null, the same starting state the Asset constructor sets up.
		/// </summary>
		private static List<AssetAttribute> CreateAssetAttributes( XElement assetElement )
		{
			if ( assetElement.Element( "Attributes" ) == null )
			{
				return new List<AssetAttribute>();
			}

			// Name and Value use the string cast, so an Attribute lacking one of these children
			// gets null for it.
			return
				assetElement.Element( "Attributes" ).Elements( "Attribute" ).Select( attr => new AssetAttribute
				{
					Name = ( string )attr.Element( "Name" ),
					Value = ( string )attr.Element( "Value" ),
				} ).ToList();
		}

		/// <summary>
		/// Serializes the list to bXML text. The header values are constant apart from
		/// CreatedDateTime, the current UTC time at each call, so two calls on the same list give
		/// different strings.
		/// </summary>
		public string ToXml()
		{
			var xdoc = new XDocument(
				new XElement( "bXML",
					new XElement( "MessageInfo",
								  new XElement( "Version", "5.10" ),
								  new XElement( "CreatedDateTime", DateTime.UtcNow ),
								  new XElement( "SequenceNo", "1" ),
								  new XElement( "DocumentType", "Directa_AssetList" )
					) ) );

			// ListFilter1 and ListFilter2 are written with the same shape under the same element
			// name ListFilter, so CreateFromXml can tell them apart only by their order.
			xdoc.Element( "bXML" ).Add( XBXmlElement.CreateIf( Filters != null, () =>
				 new XElement( "Filters",
							  XBXmlElement.CreateIf( Filters.StringFilter != null,
													 Filters.StringFilter, stringFilter =>
														 new XElement( "StringFilter",
																	   new XElement( "Caption", stringFilter.Caption ),
																	   new XElement( "Value", stringFilter.Value ) ) ),
							  XBXmlElement.CreateIf( Filters.ListFilter1 != null,
												Filters.ListFilter1, listFilter =>
													new XElement( "ListFilter",
																  new XElement( "Caption", listFilter.Caption ),
																  listFilter.ListItems.Select( item =>
																	  new XElement( "ListItem",
																					new XElement( "Caption", item.Caption ),
																					new XElement( "Value", item.Value ),
																					new XElement( "Selected", item.Selected ) ) ) ) ),
							  XBXmlElement.CreateIf( Filters.ListFilter2 != null,
												Filters.ListFilter2, listFilter =>
													new XElement( "ListFilter",
																  new XElement( "Caption", listFilter.Caption ),
																  listFilter.ListItems.Select( item =>
																	  new XElement( "ListItem",
																					new XElement( "Caption", item.Caption ),
																					new XElement( "Value", item.Value ),
																					new XElement( "Selected", item.Selected ) ) ) ) )
				) ) );

			// AssetIdentifier is always written, as an empty element when null, while each other
			// text field goes through CreateIf with an IsTrimmedNullOrEmpty test, and Attributes
			// only when the list has at least one entry.
			xdoc.Element( "bXML" )
				.Add( new XElement( "Assets",
						Assets.Select( asset =>
							new XElement( "Asset",
								new XElement( "AssetIdentifier", asset.AssetIdentifier ),
										  XBXmlElement.CreateIf( !asset.Tag.IsTrimmedNullOrEmpty(), asset,
									 a => new XElement( "Tag", a.Tag ) ),
										  XBXmlElement.CreateIf( !asset.Type.IsTrimmedNullOrEmpty(), asset,
									 a => new XElement( "Type", a.Type ) ),
										  XBXmlElement.CreateIf( !asset.Name.IsTrimmedNullOrEmpty(), asset,
									 a => new XElement( "Name", a.Name ) ),
										  XBXmlElement.CreateIf( !asset.Owner.IsTrimmedNullOrEmpty(), asset,
									 a => new XElement( "Owner", a.Owner ) ),
										  XBXmlElement.CreateIf( !asset.SerialNumber.IsTrimmedNullOrEmpty(), asset,
									 a => new XElement( "SerialNumber", a.SerialNumber ) ),
										  XBXmlElement.CreateIf( !asset.ModelNumber.IsTrimmedNullOrEmpty(), asset,
									 a => new XElement( "ModelNumber", a.ModelNumber ) ),
										  XBXmlElement.CreateIf( !asset.Url.IsTrimmedNullOrEmpty(), asset,
									 a => new XElement( "Url", a.Url ) ),
										  XBXmlElement.CreateIf( asset.Attributes != null && asset.Attributes.Count > 0,
										 asset.Attributes, attributes => new XElement( "Attributes",
											  attributes.Select( attribute =>
											  new XElement(
												  "Attribute",
												  new XElement( "Name", attribute.Name ),
												  new XElement( "Value", attribute.Value ) ) ) ) )
										  ) ) ) );

			// XDocument.ToString writes indented XML with no XML declaration.
			return xdoc.ToString();
		}
	}
}
