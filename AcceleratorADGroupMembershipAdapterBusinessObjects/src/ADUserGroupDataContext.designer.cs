#pragma warning disable 1591

namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="ADUserGroupIntegration")]
	public partial class ADUserGroupDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public ADUserGroupDataContext() : 
				base(global::AcceleratorADGroupMembershipAdapterBusinessObjects.Properties.Settings.Default.ADUserGroupIntegrationConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public ADUserGroupDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ADUserGroupDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ADUserGroupDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public ADUserGroupDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public System.Data.Linq.Table<ADUserGroup> ADUserGroups
		{
			get
			{
				return this.GetTable<ADUserGroup>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ADUserGroup")]
	public partial class ADUserGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ADUserGroupId;
		
		private int _RequestId;
		
		private string _ADGroupName;
		
		private string _RequestedForId;
		
		private System.DateTime _StartDate;
		
		private System.Nullable<System.DateTime> _ExpiryDate;
		
		private bool _ProcessedStart;
		
		private bool _ProcessedExpiry;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnADUserGroupIdChanging(int value);
    partial void OnADUserGroupIdChanged();
    partial void OnRequestIdChanging(int value);
    partial void OnRequestIdChanged();
    partial void OnADGroupNameChanging(string value);
    partial void OnADGroupNameChanged();
    partial void OnRequestedForIdChanging(string value);
    partial void OnRequestedForIdChanged();
    partial void OnStartDateChanging(System.DateTime value);
    partial void OnStartDateChanged();
    partial void OnExpiryDateChanging(System.Nullable<System.DateTime> value);
    partial void OnExpiryDateChanged();
    partial void OnProcessedStartChanging(bool value);
    partial void OnProcessedStartChanged();
    partial void OnProcessedExpiryChanging(bool value);
    partial void OnProcessedExpiryChanged();
    #endregion

		public ADUserGroup()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADUserGroupId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ADUserGroupId
		{
			get
			{
				return this._ADUserGroupId;
			}
			set
			{
				if ((this._ADUserGroupId != value))
				{
					this.OnADUserGroupIdChanging(value);
					this.SendPropertyChanging();
					this._ADUserGroupId = value;
					this.SendPropertyChanged("ADUserGroupId");
					this.OnADUserGroupIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestId", DbType="Int NOT NULL")]
		public int RequestId
		{
			get
			{
				return this._RequestId;
			}
			set
			{
				if ((this._RequestId != value))
				{
					this.OnRequestIdChanging(value);
					this.SendPropertyChanging();
					this._RequestId = value;
					this.SendPropertyChanged("RequestId");
					this.OnRequestIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADGroupName", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string ADGroupName
		{
			get
			{
				return this._ADGroupName;
			}
			set
			{
				if ((this._ADGroupName != value))
				{
					this.OnADGroupNameChanging(value);
					this.SendPropertyChanging();
					this._ADGroupName = value;
					this.SendPropertyChanged("ADGroupName");
					this.OnADGroupNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestedForId", DbType="NVarChar(60) NOT NULL", CanBeNull=false)]
		public string RequestedForId
		{
			get
			{
				return this._RequestedForId;
			}
			set
			{
				if ((this._RequestedForId != value))
				{
					this.OnRequestedForIdChanging(value);
					this.SendPropertyChanging();
					this._RequestedForId = value;
					this.SendPropertyChanged("RequestedForId");
					this.OnRequestedForIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime NOT NULL")]
		public System.DateTime StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					this.OnStartDateChanging(value);
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
					this.OnStartDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ExpiryDate
		{
			get
			{
				return this._ExpiryDate;
			}
			set
			{
				if ((this._ExpiryDate != value))
				{
					this.OnExpiryDateChanging(value);
					this.SendPropertyChanging();
					this._ExpiryDate = value;
					this.SendPropertyChanged("ExpiryDate");
					this.OnExpiryDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedStart", DbType="Bit NOT NULL")]
		public bool ProcessedStart
		{
			get
			{
				return this._ProcessedStart;
			}
			set
			{
				if ((this._ProcessedStart != value))
				{
					this.OnProcessedStartChanging(value);
					this.SendPropertyChanging();
					this._ProcessedStart = value;
					this.SendPropertyChanged("ProcessedStart");
					this.OnProcessedStartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessedExpiry", DbType="Bit NOT NULL")]
		public bool ProcessedExpiry
		{
			get
			{
				return this._ProcessedExpiry;
			}
			set
			{
				if ((this._ProcessedExpiry != value))
				{
					this.OnProcessedExpiryChanging(value);
					this.SendPropertyChanging();
					this._ProcessedExpiry = value;
					this.SendPropertyChanged("ProcessedExpiry");
					this.OnProcessedExpiryChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
