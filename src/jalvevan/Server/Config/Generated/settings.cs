namespace Jalvevan.Server.Config.Generated {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsResultUpload {
        
        private bool uploadThroughputSamplesField;
        
        private string endpointField;
        
        public settingsResultUpload() {
            this.uploadThroughputSamplesField = false;
            this.endpointField = "https://reports.nettest.example/reports/";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool uploadThroughputSamples {
            get {
                return this.uploadThroughputSamplesField;
            }
            set {
                this.uploadThroughputSamplesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("https://reports.nettest.example/reports/")]
        public string endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsServers {
        
        private settingsServersServer[] serverField;
        
        [System.Xml.Serialization.XmlElementAttribute("server", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public settingsServersServer[] server {
            get {
                return this.serverField;
            }
            set {
                this.serverField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsServersServer {
        
        private string urlField;
        
        private string latField;
        
        private string lonField;
        
        private string nameField;
        
        private string sponsorField;
        
        private string idField;
        
        private string sponsor_adjField;
        
        private string hostField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sponsor {
            get {
                return this.sponsorField;
            }
            set {
                this.sponsorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sponsor_adj {
            get {
                return this.sponsor_adjField;
            }
            set {
                this.sponsor_adjField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string host {
            get {
                return this.hostField;
            }
            set {
                this.hostField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class settingsTraceroute {
        
        private bool enabledField;
        
        private int hopTimeoutMSField;
        
        private int pingsPerHopField;
        
        private string endpointField;
        
        private long delayMSField;
        
        public settingsTraceroute() {
            this.enabledField = false;
            this.hopTimeoutMSField = 3000;
            this.pingsPerHopField = 3;
            this.endpointField = "www.nettest.example";
            this.delayMSField = 1;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool enabled {
            get {
                return this.enabledField;
            }
            set {
                this.enabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(3000)]
        public int hopTimeoutMS {
            get {
                return this.hopTimeoutMSField;
            }
            set {
                this.hopTimeoutMSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(3)]
        public int pingsPerHop {
            get {
                return this.pingsPerHopField;
            }
            set {
                this.pingsPerHopField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("www.nettest.example")]
        public string endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "1")]
        public long delayMS {
            get {
                return this.delayMSField;
            }
            set {
                this.delayMSField = value;
            }
        }
    }
}
