namespace YentaData.Xml {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SourceApplication {
        #region not generated
        public void SetSourceApplicationInformation(System.Reflection.Assembly assembly, string vendorUrl)
        {
            System.Reflection.AssemblyDescriptionAttribute descriptionAttribute = (System.Reflection.AssemblyDescriptionAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyDescriptionAttribute));
            System.Reflection.AssemblyProductAttribute productAttribute = (System.Reflection.AssemblyProductAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyProductAttribute));
            System.Reflection.AssemblyCompanyAttribute companyAttribute = (System.Reflection.AssemblyCompanyAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyCompanyAttribute));

            if (Vendor == null)
            {
                Vendor = new SourceApplicationVendor();
            }
            Description = (descriptionAttribute != null) ? descriptionAttribute.Description : "";
            Name = (productAttribute != null) ? productAttribute.Product : null;
            Version = string.Format("{0} {1}", assembly.GetName().Name, assembly.GetName().Version) + string.Format(" - (Using: {0} {1})", System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
            Vendor.url = vendorUrl;
            Vendor.Value = (companyAttribute != null) ? companyAttribute.Company : null;
        }
        #endregion
        
        private string nameField;
        
        private string versionField;
        
        private SourceApplicationVendor vendorField;
        
        private string descriptionField;

        /// <remarks/>
        public string Name {
            get {
                return nameField;
            }
            set {
                nameField = value;
            }
        }
        
        /// <remarks/>
        public string Version {
            get {
                return versionField;
            }
            set {
                versionField = value;
            }
        }
        
        /// <remarks/>
        public SourceApplicationVendor Vendor {
            get {
                return vendorField;
            }
            set {
                vendorField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return descriptionField;
            }
            set {
                descriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SiteInformation {
        #region not generated
        public void SetSiteInfo(string customer, string address, string email, string notes)
        {
            Customer = customer;
            Address = address;
            Email = email;
            Notes = notes;
        }
        #endregion
        
        private string emailField;
        
        private string addressField;
        
        private string notesField;
        
        private string customerField;

        /// <remarks/>
        public string Email {
            get {
                return emailField;
            }
            set {
                emailField = value;
            }
        }
        
        /// <remarks/>
        public string Address {
            get {
                return addressField;
            }
            set {
                addressField = value;
            }
        }
        
        /// <remarks/>
        public string Notes {
            get {
                return notesField;
            }
            set {
                notesField = value;
            }
        }
        
        /// <remarks/>
        public string Customer {
            get {
                return customerField;
            }
            set {
                customerField = value;
            }
        }
    }
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.1432")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class SourceApplicationVendor {
            private string urlField;
            private string valueField;
            [System.Xml.Serialization.XmlAttributeAttribute()]
            public string url {
                get {
                    return this.urlField;
                }
                set {
                    this.urlField = value;
                }
            }
            [System.Xml.Serialization.XmlTextAttribute()]
            public string Value {
                get {
                    return this.valueField;
                }
                set {
                    this.valueField = value;
                }
            }
        }
}
