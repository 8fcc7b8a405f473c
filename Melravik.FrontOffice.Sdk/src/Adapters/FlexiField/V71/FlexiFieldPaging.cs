/*
 * Holds the requested page number and page size read from request settings.
 */
using System;

namespace Melravik.FrontOffice.Sdk.Adapters.FlexiField.V71
{

	[Serializable]
	public class FlexiFieldPaging
	{

		public int PageRequired { get; set; }

		public int RecordsPerPage { get; set; }

	}
}
