namespace Jalvevan.Server.Config.Generated
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class settings
    {

        private object[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("client", typeof(settingsClient), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("config", typeof(settingsConfig), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("packetLoss", typeof(settingsPacketLoss), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("resultUpload", typeof(settingsResultUpload), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("servers", typeof(settingsServers), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlElementAttribute("traceroute", typeof(settingsTraceroute), Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class settingsClient
    {

        private string ipField;

        private string ispField;

        private string ispIdField;

        private string countryField;

        private string ipintField;

        private string latField;

        private string lonField;

        private string usemilesField;

        private string versionField;

        private string ppField;

        private string msgdateField;

        private string msgField;

        private string latestverField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ip
        {
            get
            {
                return this.ipField;
            }
            set
            {
                this.ipField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string isp
        {
            get
            {
                return this.ispField;
            }
            set
            {
                this.ispField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ispId
        {
            get
            {
                return this.ispIdField;
            }
            set
            {
                this.ispIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ipint
        {
            get
            {
                return this.ipintField;
            }
            set
            {
                this.ipintField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lat
        {
            get
            {
                return this.latField;
            }
            set
            {
                this.latField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string lon
        {
            get
            {
                return this.lonField;
            }
            set
            {
                this.lonField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string usemiles
        {
            get
            {
                return this.usemilesField;
            }
            set
            {
                this.usemilesField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string pp
        {
            get
            {
                return this.ppField;
            }
            set
            {
                this.ppField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string msgdate
        {
            get
            {
                return this.msgdateField;
            }
            set
            {
                this.msgdateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string msg
        {
            get
            {
                return this.msgField;
            }
            set
            {
                this.msgField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string latestver
        {
            get
            {
                return this.latestverField;
            }
            set
            {
                this.latestverField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class settingsConfig
    {

        private string engineField;

        private settingsConfigDynamic dynamicField;

        private string proIdField;

        private string noqcField;

        private int downloadThreadCountField;

        private int uploadThreadCountField;

        private int latencySampleCountField;

        private int selectServerlatencySampleCountField;

        private string primefirstField;

        private string primenextField;

        private string primecapField;

        private int uploadBatchSizeField;

        private decimal delayDownloadNoBytesUpdateField;

        private decimal delayUploadNoBytesUpdateField;

        private int downloadDurationField;

        private int uploadDurationField;

        private long uploadMaxBytesPerConnectionField;

        private long downloadMaxBytesPerConnectionField;

        private string latencyAlgorithmField;

        private bool useMonotonicClockField;

        private bool enableThroughputStatsField;

        private int throughputMinUpdateFrequencyField;

        private bool usePo3xField;

        private int euPrivacyRemindFrequencyField;

        private bool enableServerUploadMeasurementField;

        private int pingClosestCountField;

        private string tagField;

        private string sssAlgoField;

        private bool ppingField;

        private bool sssEnabledField;

        private bool ipv6Field;

        private int selectReachableField;

        public settingsConfig()
        {
            this.proIdField = "101";
            this.noqcField = "true";
            this.downloadThreadCountField = 4;
            this.uploadThreadCountField = 4;
            this.latencySampleCountField = 10;
            this.selectServerlatencySampleCountField = 5;
            this.primefirstField = "3";
            this.primenextField = "0";
            this.primecapField = "5";
            this.uploadBatchSizeField = 2000000;
            this.delayDownloadNoBytesUpdateField = ((decimal)(0.00m));
            this.delayUploadNoBytesUpdateField = ((decimal)(0.01m));
            this.downloadDurationField = 15;
            this.uploadDurationField = 15;
            this.uploadMaxBytesPerConnectionField = ((long)(300000000));
            this.downloadMaxBytesPerConnectionField = ((long)(300000000));
            this.latencyAlgorithmField = "0";
            this.useMonotonicClockField = true;
            this.enableThroughputStatsField = false;
            this.throughputMinUpdateFrequencyField = 100;
            this.usePo3xField = false;
            this.euPrivacyRemindFrequencyField = -1;
            this.enableServerUploadMeasurementField = true;
            this.pingClosestCountField = 10;
            this.tagField = "";
            this.sssAlgoField = "0";
            this.ppingField = true;
            this.sssEnabledField = false;
            this.ipv6Field = false;
            this.selectReachableField = 0;
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string engine
        {
            get
            {
                return this.engineField;
            }
            set
            {
                this.engineField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public settingsConfigDynamic dynamic {
            get
            {
                return this.dynamicField;
            }
            set
            {
                this.dynamicField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("101")]
        public string proId
        {
            get
            {
                return this.proIdField;
            }
            set
            {
                this.proIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("true")]
        public string noqc
        {
            get
            {
                return this.noqcField;
            }
            set
            {
                this.noqcField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(4)]
        public int downloadThreadCount
        {
            get
            {
                return this.downloadThreadCountField;
            }
            set
            {
                this.downloadThreadCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(4)]
        public int uploadThreadCount
        {
            get
            {
                return this.uploadThreadCountField;
            }
            set
            {
                this.uploadThreadCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int latencySampleCount
        {
            get
            {
                return this.latencySampleCountField;
            }
            set
            {
                this.latencySampleCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(5)]
        public int selectServerlatencySampleCount
        {
            get
            {
                return this.selectServerlatencySampleCountField;
            }
            set
            {
                this.selectServerlatencySampleCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("3")]
        public string primefirst
        {
            get
            {
                return this.primefirstField;
            }
            set
            {
                this.primefirstField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string primenext
        {
            get
            {
                return this.primenextField;
            }
            set
            {
                this.primenextField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("5")]
        public string primecap
        {
            get
            {
                return this.primecapField;
            }
            set
            {
                this.primecapField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(2000000)]
        public int uploadBatchSize
        {
            get
            {
                return this.uploadBatchSizeField;
            }
            set
            {
                this.uploadBatchSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0.00")]
        public decimal delayDownloadNoBytesUpdate
        {
            get
            {
                return this.delayDownloadNoBytesUpdateField;
            }
            set
            {
                this.delayDownloadNoBytesUpdateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "0.01")]
        public decimal delayUploadNoBytesUpdate
        {
            get
            {
                return this.delayUploadNoBytesUpdateField;
            }
            set
            {
                this.delayUploadNoBytesUpdateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(15)]
        public int downloadDuration
        {
            get
            {
                return this.downloadDurationField;
            }
            set
            {
                this.downloadDurationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(15)]
        public int uploadDuration
        {
            get
            {
                return this.uploadDurationField;
            }
            set
            {
                this.uploadDurationField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "300000000")]
        public long uploadMaxBytesPerConnection
        {
            get
            {
                return this.uploadMaxBytesPerConnectionField;
            }
            set
            {
                this.uploadMaxBytesPerConnectionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "300000000")]
        public long downloadMaxBytesPerConnection
        {
            get
            {
                return this.downloadMaxBytesPerConnectionField;
            }
            set
            {
                this.downloadMaxBytesPerConnectionField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string latencyAlgorithm
        {
            get
            {
                return this.latencyAlgorithmField;
            }
            set
            {
                this.latencyAlgorithmField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool useMonotonicClock
        {
            get
            {
                return this.useMonotonicClockField;
            }
            set
            {
                this.useMonotonicClockField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool enableThroughputStats
        {
            get
            {
                return this.enableThroughputStatsField;
            }
            set
            {
                this.enableThroughputStatsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(100)]
        public int throughputMinUpdateFrequency
        {
            get
            {
                return this.throughputMinUpdateFrequencyField;
            }
            set
            {
                this.throughputMinUpdateFrequencyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool usePo3x
        {
            get
            {
                return this.usePo3xField;
            }
            set
            {
                this.usePo3xField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(-1)]
        public int euPrivacyRemindFrequency
        {
            get
            {
                return this.euPrivacyRemindFrequencyField;
            }
            set
            {
                this.euPrivacyRemindFrequencyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enableServerUploadMeasurement
        {
            get
            {
                return this.enableServerUploadMeasurementField;
            }
            set
            {
                this.enableServerUploadMeasurementField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(10)]
        public int pingClosestCount
        {
            get
            {
                return this.pingClosestCountField;
            }
            set
            {
                this.pingClosestCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string tag
        {
            get
            {
                return this.tagField;
            }
            set
            {
                this.tagField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string sssAlgo
        {
            get
            {
                return this.sssAlgoField;
            }
            set
            {
                this.sssAlgoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool pping
        {
            get
            {
                return this.ppingField;
            }
            set
            {
                this.ppingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool sssEnabled
        {
            get
            {
                return this.sssEnabledField;
            }
            set
            {
                this.sssEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ipv6
        {
            get
            {
                return this.ipv6Field;
            }
            set
            {
                this.ipv6Field = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int selectReachable
        {
            get
            {
                return this.selectReachableField;
            }
            set
            {
                this.selectReachableField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class settingsConfigDynamic
    {

        private bool endStopEnabledField;

        private bool endReportEnabledField;

        private bool loggingEnabledField;

        private int stopCountField;

        private int femaPeriodField;

        private int semaPeriodField;

        private int stopDeltaField;

        private bool stopUseAverageField;

        private bool enableDownloadConnScalingField;

        private int downloadMaxConnectionsField;

        private int downloadConnScalingWindowSizeField;

        private int downloadConnScalingMinBandwidthField;

        private int downloadConnScalingMinLatencyField;

        private bool enableUploadConnScalingField;

        private int uploadMaxConnectionsField;

        private int uploadConnScalingWindowSizeField;

        private int uploadConnScalingMinBandwidthField;

        private int uploadConnScalingMinLatencyField;

        public settingsConfigDynamic()
        {
            this.endStopEnabledField = false;
            this.endReportEnabledField = false;
            this.loggingEnabledField = false;
            this.stopCountField = 9;
            this.femaPeriodField = 12;
            this.semaPeriodField = 26;
            this.stopDeltaField = 210;
            this.stopUseAverageField = false;
            this.enableDownloadConnScalingField = false;
            this.downloadMaxConnectionsField = 22;
            this.downloadConnScalingWindowSizeField = 100000;
            this.downloadConnScalingMinBandwidthField = 0;
            this.downloadConnScalingMinLatencyField = 0;
            this.enableUploadConnScalingField = false;
            this.uploadMaxConnectionsField = 22;
            this.uploadConnScalingWindowSizeField = 100000;
            this.uploadConnScalingMinBandwidthField = 0;
            this.uploadConnScalingMinLatencyField = 0;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool endStopEnabled
        {
            get
            {
                return this.endStopEnabledField;
            }
            set
            {
                this.endStopEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool endReportEnabled
        {
            get
            {
                return this.endReportEnabledField;
            }
            set
            {
                this.endReportEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool loggingEnabled
        {
            get
            {
                return this.loggingEnabledField;
            }
            set
            {
                this.loggingEnabledField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(9)]
        public int stopCount
        {
            get
            {
                return this.stopCountField;
            }
            set
            {
                this.stopCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(12)]
        public int femaPeriod
        {
            get
            {
                return this.femaPeriodField;
            }
            set
            {
                this.femaPeriodField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(26)]
        public int semaPeriod
        {
            get
            {
                return this.semaPeriodField;
            }
            set
            {
                this.semaPeriodField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(210)]
        public int stopDelta
        {
            get
            {
                return this.stopDeltaField;
            }
            set
            {
                this.stopDeltaField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool stopUseAverage
        {
            get
            {
                return this.stopUseAverageField;
            }
            set
            {
                this.stopUseAverageField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool enableDownloadConnScaling
        {
            get
            {
                return this.enableDownloadConnScalingField;
            }
            set
            {
                this.enableDownloadConnScalingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(22)]
        public int downloadMaxConnections
        {
            get
            {
                return this.downloadMaxConnectionsField;
            }
            set
            {
                this.downloadMaxConnectionsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(100000)]
        public int downloadConnScalingWindowSize
        {
            get
            {
                return this.downloadConnScalingWindowSizeField;
            }
            set
            {
                this.downloadConnScalingWindowSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int downloadConnScalingMinBandwidth
        {
            get
            {
                return this.downloadConnScalingMinBandwidthField;
            }
            set
            {
                this.downloadConnScalingMinBandwidthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int downloadConnScalingMinLatency
        {
            get
            {
                return this.downloadConnScalingMinLatencyField;
            }
            set
            {
                this.downloadConnScalingMinLatencyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool enableUploadConnScaling
        {
            get
            {
                return this.enableUploadConnScalingField;
            }
            set
            {
                this.enableUploadConnScalingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(22)]
        public int uploadMaxConnections
        {
            get
            {
                return this.uploadMaxConnectionsField;
            }
            set
            {
                this.uploadMaxConnectionsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(100000)]
        public int uploadConnScalingWindowSize
        {
            get
            {
                return this.uploadConnScalingWindowSizeField;
            }
            set
            {
                this.uploadConnScalingWindowSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int uploadConnScalingMinBandwidth
        {
            get
            {
                return this.uploadConnScalingMinBandwidthField;
            }
            set
            {
                this.uploadConnScalingMinBandwidthField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(0)]
        public int uploadConnScalingMinLatency
        {
            get
            {
                return this.uploadConnScalingMinLatencyField;
            }
            set
            {
                this.uploadConnScalingMinLatencyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class settingsPacketLoss
    {

        private bool enabledField;

        private int sampleCountField;

        private long delayMSField;

        public settingsPacketLoss()
        {
            this.enabledField = true;
            this.sampleCountField = 2000;
            this.delayMSField = ((long)(1));
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool enabled
        {
            get
            {
                return this.enabledField;
            }
            set
            {
                this.enabledField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(2000)]
        public int sampleCount
        {
            get
            {
                return this.sampleCountField;
            }
            set
            {
                this.sampleCountField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "1")]
        public long delayMS
        {
            get
            {
                return this.delayMSField;
            }
            set
            {
                this.delayMSField = value;
            }
        }
    }
}
