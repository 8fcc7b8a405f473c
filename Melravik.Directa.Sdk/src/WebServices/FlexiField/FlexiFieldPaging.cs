/*
 * Requested page number and records per page, read from a Paging element.
 */
using System;

namespace Melravik.Directa.Sdk.WebServices.FlexiField
{
	[Serializable]
	public class FlexiFieldPaging
	{
		public int PageRequired { get; set; }
		public int RecordsPerPage { get; set; }
	}
}
