/*
 * Mutable holder pairing a query parameter with an optional equipment ID; both are null after the
 * parameterless constructor until set through the properties.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Common
{
	public class QueryCommandParameter
	{
		private IQueryParameter _queryParameter;

		public IQueryParameter QueryParameter
		{
			get { return _queryParameter; }
			set { _queryParameter = value; }
		}

		private Nullable<int> _equipmentId;
		public Nullable<int> EquipmentId
		{
			get { return _equipmentId; }
			set { _equipmentId = value; }
		}

		public QueryCommandParameter()
		{ 
		}
	}
}
