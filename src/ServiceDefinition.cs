using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DINOLayer3dModelServiceSoap", Namespace="http://www.dinoloket.nl/geo3dmodelwebservices")]
    public partial class Geo3DModelService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        
        private System.Threading.SendOrPostCallback listModelsCompletedEvent;
        
        private System.Threading.SendOrPostCallback sampleColumnCompletedEvent;
        
        /// <remarks/>
        public Geo3DModelService()
        {
            this.Url = "http://www.dinoloket.nl/d-html/5/2/4/52484a/functions/ws/3dmodels/geo3dmodelservice-1/geo3dmodelservice-1";
        }
        
        /// <remarks/>
        public event listModelsCompletedEventHandler listModelsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dinoloket.nl/geo3dmodelwebservices/matrixColumn", RequestNamespace="http://www.dinoloket.nl/geo3dmodelwebservices", ResponseNamespace="http://www.dinoloket.nl/geo3dmodelwebservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("models")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("Geo3DModel", IsNullable=false)]
        public Geo3DModel[] listModels(double x, bool useXFilter, double y, bool useYFilter) {
            object[] results = this.Invoke("listModels", new object[] {
                        x,
                        useXFilter,
                        y,
                        useYFilter});
            return ((Geo3DModel[])(results[0]));
        }
        
        /// <remarks/>
        public void listModelsAsync(double x, bool useXFilter, double y, bool useYFilter, object userState) {
            if ((this.listModelsCompletedEvent == null)) {
                this.listModelsCompletedEvent = new System.Threading.SendOrPostCallback(this.OnlistModelsCompleted);
            }
            this.InvokeAsync("listModels", new object[] {
                        x,
                        useXFilter,
                        y,
                        useYFilter}, this.listModelsCompletedEvent, userState);
        }
        
        private void OnlistModelsCompleted(object arg) {
            if ((this.listModelsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.listModelsCompleted(this, new listModelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event sampleColumnCompletedEventHandler sampleColumnCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.dinoloket.nl/geo3dmodelwebservices/sampleColumn", RequestNamespace="http://www.dinoloket.nl/geo3dmodelwebservices", ResponseNamespace="http://www.dinoloket.nl/geo3dmodelwebservices", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("column")]
        public GeoColumn sampleColumn(string model, double x, double y, int res) {
            object[] results = this.Invoke("sampleColumn", new object[] {
                        model,
                        x,
                        y,
                        res});
            return ((GeoColumn)(results[0]));
        }
        
        /// <remarks/>
        public void sampleColumnAsync(string model, double x, double y, int res, object userState) {
            if ((this.sampleColumnCompletedEvent == null)) {
                this.sampleColumnCompletedEvent = new System.Threading.SendOrPostCallback(this.OnsampleColumnCompleted);
            }
            this.InvokeAsync("sampleColumn", new object[] {
                        model,
                        x,
                        y,
                        res}, this.sampleColumnCompletedEvent, userState);
        }
        
        private void OnsampleColumnCompleted(object arg) {
            if ((this.sampleColumnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sampleColumnCompleted(this, new sampleColumnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dinoloket.nl/geo3dmodelwebservices")]
    public partial class Geo3DModel {
        
        private string typeField;
        
        private int resolutionField;
        
        private bool resolutionFieldSpecified;
        
        private boundingBox boundingBoxField;
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public int resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resolutionSpecified {
            get {
                return this.resolutionFieldSpecified;
            }
            set {
                this.resolutionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public boundingBox boundingBox {
            get {
                return this.boundingBoxField;
            }
            set {
                this.boundingBoxField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dinoloket.nl/geo3dmodelwebservices")]
    public partial class boundingBox {
        
        private double minXField;
        
        private double minYField;
        
        private double maxXField;
        
        private double maxYField;
        
        /// <remarks/>
        public double minX {
            get {
                return this.minXField;
            }
            set {
                this.minXField = value;
            }
        }
        
        /// <remarks/>
        public double minY {
            get {
                return this.minYField;
            }
            set {
                this.minYField = value;
            }
        }
        
        /// <remarks/>
        public double maxX {
            get {
                return this.maxXField;
            }
            set {
                this.maxXField = value;
            }
        }
        
        /// <remarks/>
        public double maxY {
            get {
                return this.maxYField;
            }
            set {
                this.maxYField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dinoloket.nl/geo3dmodelwebservices")]
    public partial class GeoLayer {
        
        private GeoParameter[] parametersField;
        
        private string valueField;
        
        private string nameField;
        
        private string codeField;
        
        private double topField;
        
        private double bottomField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("GeoParameter")]
        public GeoParameter[] parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        /// <remarks/>
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public double top {
            get {
                return this.topField;
            }
            set {
                this.topField = value;
            }
        }
        
        /// <remarks/>
        public double bottom {
            get {
                return this.bottomField;
            }
            set {
                this.bottomField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dinoloket.nl/geo3dmodelwebservices")]
    public partial class GeoParameter {
        
        private string nameField;
        
        private string unitField;

        private string valueField;
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dinoloket.nl/geo3dmodelwebservices")]
    public partial class GeoColumn {
        
        private GeoLayer[] geoLayersField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("geoLayers")]
        [System.Xml.Serialization.XmlArrayItemAttribute("GeoLayer", IsNullable=false)]
        public GeoLayer[] geoLayers {
            get {
                return this.geoLayersField;
            }
            set {
                this.geoLayersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void listModelsCompletedEventHandler(object sender, listModelsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class listModelsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal listModelsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Geo3DModel[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Geo3DModel[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    public delegate void sampleColumnCompletedEventHandler(object sender, sampleColumnCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class sampleColumnCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sampleColumnCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public GeoColumn Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GeoColumn)(this.results[0]));
            }
        }
    }
