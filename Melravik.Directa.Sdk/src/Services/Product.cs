namespace Melravik.Directa.Sdk.Services {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Product", Namespace="http://directa.melravik.com/DirectaApi/")]
    public partial class Product : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string SupplierCodeField;
        
        private string PartNumberField;
        
        private string ProductNameField;
        
        private string Description2Field;
        
        private string Description3Field;
        
        private string Category1Field;
        
        private string Category2Field;
        
        private string Category3Field;
        
        private string Category4Field;
        
        private string Category5Field;
        
        private decimal NetPriceField;
        
        private System.Nullable<int> QuantityAvailableField;
        
        private string PurchaseTypeField;
        
        private string ManufacturerNameField;
        
        private string ManufacturerUrlField;
        
        private string ManufacturerCodeField;
        
        private PriceEditableType PriceEditableField;
        
        private bool PriceHiddenField;
        
        private SeparateBasketEntriesType SeparateBasketEntriesField;
        
        private string ProductGraphicField;
        
        private string IconGraphicField;
        
        private string ProductUrlField;
        
        private string OriginalSupplierCodeField;
        
        private string OriginalPartNumberField;
        
        private string OriginalCurrencyField;
        
        private System.Nullable<decimal> OriginalUnitPriceField;
        
        private string DownloadUrlField;
        
        private bool ImmediateDownloadField;
        
        private System.Collections.Generic.List<ProductAttribute> AttributesField;
        
        /// <remarks/>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SupplierCode {
            get {
                return this.SupplierCodeField;
            }
            set {
                this.SupplierCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PartNumber {
            get {
                return this.PartNumberField;
            }
            set {
                this.PartNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ProductName {
            get {
                return this.ProductNameField;
            }
            set {
                this.ProductNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Description2 {
            get {
                return this.Description2Field;
            }
            set {
                this.Description2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Description3 {
            get {
                return this.Description3Field;
            }
            set {
                this.Description3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Category1 {
            get {
                return this.Category1Field;
            }
            set {
                this.Category1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Category2 {
            get {
                return this.Category2Field;
            }
            set {
                this.Category2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Category3 {
            get {
                return this.Category3Field;
            }
            set {
                this.Category3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Category4 {
            get {
                return this.Category4Field;
            }
            set {
                this.Category4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Category5 {
            get {
                return this.Category5Field;
            }
            set {
                this.Category5Field = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=10, IsRequired=true)]
        public decimal NetPrice {
            get {
                return this.NetPriceField;
            }
            set {
                this.NetPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=11, IsRequired=true)]
        public System.Nullable<int> QuantityAvailable {
            get {
                return this.QuantityAvailableField;
            }
            set {
                this.QuantityAvailableField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string PurchaseType {
            get {
                return this.PurchaseTypeField;
            }
            set {
                this.PurchaseTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string ManufacturerName {
            get {
                return this.ManufacturerNameField;
            }
            set {
                this.ManufacturerNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ManufacturerUrl {
            get {
                return this.ManufacturerUrlField;
            }
            set {
                this.ManufacturerUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string ManufacturerCode {
            get {
                return this.ManufacturerCodeField;
            }
            set {
                this.ManufacturerCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16, IsRequired=true)]
        public PriceEditableType PriceEditable {
            get {
                return this.PriceEditableField;
            }
            set {
                this.PriceEditableField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=17, IsRequired=true)]
        public bool PriceHidden {
            get {
                return this.PriceHiddenField;
            }
            set {
                this.PriceHiddenField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=18, IsRequired=true)]
        public SeparateBasketEntriesType SeparateBasketEntries {
            get {
                return this.SeparateBasketEntriesField;
            }
            set {
                this.SeparateBasketEntriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string ProductGraphic {
            get {
                return this.ProductGraphicField;
            }
            set {
                this.ProductGraphicField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string IconGraphic {
            get {
                return this.IconGraphicField;
            }
            set {
                this.IconGraphicField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string ProductUrl {
            get {
                return this.ProductUrlField;
            }
            set {
                this.ProductUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string OriginalSupplierCode {
            get {
                return this.OriginalSupplierCodeField;
            }
            set {
                this.OriginalSupplierCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string OriginalPartNumber {
            get {
                return this.OriginalPartNumberField;
            }
            set {
                this.OriginalPartNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string OriginalCurrency {
            get {
                return this.OriginalCurrencyField;
            }
            set {
                this.OriginalCurrencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=25, IsRequired=true)]
        public System.Nullable<decimal> OriginalUnitPrice {
            get {
                return this.OriginalUnitPriceField;
            }
            set {
                this.OriginalUnitPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string DownloadUrl {
            get {
                return this.DownloadUrlField;
            }
            set {
                this.DownloadUrlField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(Order=27, IsRequired=true)]
        public bool ImmediateDownload {
            get {
                return this.ImmediateDownloadField;
            }
            set {
                this.ImmediateDownloadField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public System.Collections.Generic.List<ProductAttribute> Attributes {
            get {
                return this.AttributesField;
            }
            set {
                this.AttributesField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProductAttribute", Namespace="http://directa.melravik.com/DirectaApi/")]
    public partial class ProductAttribute : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string NameField;
        
        private string ValueField;
        
        /// <remarks/>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }
}
