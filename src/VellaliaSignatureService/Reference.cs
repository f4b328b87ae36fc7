namespace RALNOTOR.VellaliaSignatureService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/01903/v1.3.2#")]
    public enum QualifierType {
        
        /// <remarks/>
        OIDAsURI,
        
        /// <remarks/>
        OIDAsURN,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public enum VerificationResultTypeHighLevelResult {
        
        /// <remarks/>
        VALID,
        
        /// <remarks/>
        INCONCLUSIVE,
        
        /// <remarks/>
        INVALID,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public enum VerificationResultTypeTimestampType {
        
        /// <remarks/>
        SIGNATURE_EMBEDDED_TIMESTAMP,
        
        /// <remarks/>
        QUALIFIED_TIMESTAMP,
        
        /// <remarks/>
        USER_DEFINED_TIMESTAMP,
        
        /// <remarks/>
        SYSTEM_TIMESTAMP,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0")]
    public enum Result1 {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        Warning,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public enum TvMode {
        
        /// <remarks/>
        NONE,
        
        /// <remarks/>
        UNCONFIRMED,
        
        /// <remarks/>
        CONFIRMED,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DecisionType", Namespace="urn:oasis:names:tc:SAML:1.0:assertion")]
    public enum DecisionType1 {
        
        /// <remarks/>
        Permit,
        
        /// <remarks/>
        Deny,
        
        /// <remarks/>
        Indeterminate,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/02231/v2#")]
    public enum TSLTagType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://uri.etsi.org/02231/TSLTag")]
        httpurietsiorg02231TSLTag,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/02231/v2#", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        Other,
        
        /// <remarks/>
        X509Certificate,
        
        /// <remarks/>
        X509SKI,
        
        /// <remarks/>
        X509SubjectName,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://www.w3.org/2000/09/xmldsig#:KeyValue")]
        KeyValue,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://uri.etsi.org/01903/v1.3.2#", IncludeInSchema=false)]
    public enum ItemsChoiceType7 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        /// <remarks/>
        ArchiveTimeStamp,
        
        /// <remarks/>
        AttrAuthoritiesCertValues,
        
        /// <remarks/>
        AttributeCertificateRefs,
        
        /// <remarks/>
        AttributeRevocationRefs,
        
        /// <remarks/>
        AttributeRevocationValues,
        
        /// <remarks/>
        CertificateValues,
        
        /// <remarks/>
        CompleteCertificateRefs,
        
        /// <remarks/>
        CompleteRevocationRefs,
        
        /// <remarks/>
        CounterSignature,
        
        /// <remarks/>
        RefsOnlyTimeStamp,
        
        /// <remarks/>
        RevocationValues,
        
        /// <remarks/>
        SigAndRefsTimeStamp,
        
        /// <remarks/>
        SignatureTimeStamp,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("##any:")]
        Item,
        
        /// <remarks/>
        KeyName,
        
        /// <remarks/>
        KeyValue,
        
        /// <remarks/>
        MgmtData,
        
        /// <remarks/>
        PGPData,
        
        /// <remarks/>
        RetrievalMethod,
        
        /// <remarks/>
        SPKIData,
        
        /// <remarks/>
        X509Data,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oasis:names:tc:dss-x:1.0:profiles:verificationreport:schema#", IncludeInSchema=false)]
    public enum ItemsChoiceType8 {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://uri.etsi.org/01903/v1.3.2#:AttributeCertificateRefs")]
        AttributeCertificateRefs,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://uri.etsi.org/01903/v1.3.2#:AttributeRevocationRefs")]
        AttributeRevocationRefs,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://uri.etsi.org/01903/v1.3.2#:CompleteCertificateRefs")]
        CompleteCertificateRefs,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://uri.etsi.org/01903/v1.3.2#:CompleteRevocationRefs")]
        CompleteRevocationRefs,
        
        /// <remarks/>
        ArchiveTimeStamp,
        
        /// <remarks/>
        AttrAuthoritiesCertValues,
        
        /// <remarks/>
        AttributeRevocationValues,
        
        /// <remarks/>
        CertificateValues,
        
        /// <remarks/>
        CounterSignature,
        
        /// <remarks/>
        RefsOnlyTimeStamp,
        
        /// <remarks/>
        RevocationValues,
        
        /// <remarks/>
        SigAndRefsTimeStamp,
        
        /// <remarks/>
        SignatureTimeStamp,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.gematik.de/conn/SignatureService/WSDL/v7.4", ConfigurationName="VellaliaSignatureService.SignatureServicePortType")]
    public interface SignatureServicePortType {
        
        // CODEGEN: Generating message contract since the wrapper name (VerifyDocumentRequest) of message VerifyDocumentRequest does not match the default value (VerifyDocument)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/SignatureService/v7.4#VerifyDocument", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RALNOTOR.VellaliaSignatureService.Error), Action="http://ws.gematik.de/conn/SignatureService/v7.4#VerifyDocument", Name="Error", Namespace="http://ws.gematik.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.Property[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AttributeDesignatorType))]
        VerifyDocumentResponse1 VerifyDocument(VerifyDocumentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/SignatureService/v7.4#VerifyDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<VerifyDocumentResponse1> VerifyDocumentAsync(VerifyDocumentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SignDocumentRequest) of message SignDocumentRequest does not match the default value (SignDocument)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/SignatureService/v7.4#SignDocument", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RALNOTOR.VellaliaSignatureService.Error), Action="http://ws.gematik.de/conn/SignatureService/v7.4#SignDocument", Name="Error", Namespace="http://ws.gematik.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.Property[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AttributeDesignatorType))]
        SignDocumentResponse SignDocument(SignDocumentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/SignatureService/v7.4#SignDocument", ReplyAction="*")]
        System.Threading.Tasks.Task<SignDocumentResponse> SignDocumentAsync(SignDocumentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetJobNumberRequest) of message GetJobNumberRequest does not match the default value (GetJobNumber)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/SignatureService/v7.4#GetJobNumber", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RALNOTOR.VellaliaSignatureService.Error), Action="http://ws.gematik.de/conn/SignatureService/v7.4#GetJobNumber", Name="Error", Namespace="http://ws.gematik.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.Property[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AttributeDesignatorType))]
        GetJobNumberResponse1 GetJobNumber(GetJobNumberRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/SignatureService/v7.4#GetJobNumber", ReplyAction="*")]
        System.Threading.Tasks.Task<GetJobNumberResponse1> GetJobNumberAsync(GetJobNumberRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (StopSignatureRequest) of message StopSignatureRequest does not match the default value (StopSignature)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/SignatureService/v7.4#StopSignature", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RALNOTOR.VellaliaSignatureService.Error), Action="http://ws.gematik.de/conn/SignatureService/v7.4#StopSignature", Name="Error", Namespace="http://ws.gematik.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DocumentBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.RequestBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AdditionalServiceInformationType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.TrustStatusListType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.VerifiedUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.VerifyUnderSignaturePolicyType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.EvidenceRecordValidityType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DetailedSignatureReportType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DHKeyValueType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AgreementMethodType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SigningTimeInfoType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.DetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.ResponseBaseType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.UpdateSignatureInstructionType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SPUserNoticeType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.QualifyingPropertiesReferenceType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.GenericTimeStampType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.SignaturePropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.ManifestType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.EncryptedType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.QualifyingPropertiesType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.Property[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RALNOTOR.VellaliaSignatureService.AttributeDesignatorType))]
        StopSignatureResponse1 StopSignature(StopSignatureRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/SignatureService/v7.4#StopSignature", ReplyAction="*")]
        System.Threading.Tasks.Task<StopSignatureResponse1> StopSignatureAsync(StopSignatureRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.gematik.de/conn/ConnectorContext/v2.0")]
    public partial class ContextType {
        
        private string mandantIdField;
        
        private string clientSystemIdField;
        
        private string workplaceIdField;
        
        private string userIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string MandantId {
            get {
                return this.mandantIdField;
            }
            set {
                this.mandantIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0", Order=1)]
        public string ClientSystemId {
            get {
                return this.clientSystemIdField;
            }
            set {
                this.clientSystemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0", Order=2)]
        public string WorkplaceId {
            get {
                return this.workplaceIdField;
            }
            set {
                this.workplaceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0", Order=3)]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public partial class SignRequestOptionalInputs {
        
        private string signatureTypeField;
        
        private bool includeEContentField;
        
        private bool includeEContentSpecifiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oasis:names:tc:dss:1.0:core:schema", DataType="anyURI")]
        public string SignatureType {
            get {
                return this.signatureTypeField;
            }
            set {
                this.signatureTypeField = value;
            }
        }
        
        public bool IncludeEContent {
            get {
                return this.includeEContentField;
            }
            set {
                this.includeEContentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludeEContentSpecified {
            get {
                return this.includeEContentSpecifiedField;
            }
            set {
                this.includeEContentSpecifiedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DocumentType", Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public partial class DocumentType2 {
        
        private object itemField;
        
        private string iDField;
        
        private string refTypeField;
        
        private string shortTextField;
        
        [System.Xml.Serialization.XmlElementAttribute("Base64XML", typeof(byte[]), Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0", DataType="base64Binary", Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="ID")]
        public string ID {
            get {
                return this.iDField;
            }
            set {
                this.iDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="anyURI")]
        public string RefType {
            get {
                return this.refTypeField;
            }
            set {
                this.refTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ShortText {
            get {
                return this.shortTextField;
            }
            set {
                this.shortTextField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public partial class SignRequest {
        
        private SignRequestOptionalInputs optionalInputsField;
        
        private DocumentType2 documentField;
        
        private bool includeRevocationInfoField;
        
        private string requestIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SignRequestOptionalInputs OptionalInputs {
            get {
                return this.optionalInputsField;
            }
            set {
                this.optionalInputsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public DocumentType2 Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool IncludeRevocationInfo {
            get {
                return this.includeRevocationInfoField;
            }
            set {
                this.includeRevocationInfoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public partial class SignDocument {
        
        private string cardHandleField;
        
        private ContextType contextField;
        
        private TvMode tvModeField;
        
        private string jobNumberField;
        
        private SignRequest[] signRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0", Order=0)]
        public string CardHandle {
            get {
                return this.cardHandleField;
            }
            set {
                this.cardHandleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.gematik.de/conn/ConnectorContext/v2.0", Order=1)]
        public ContextType Context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public TvMode TvMode {
            get {
                return this.tvModeField;
            }
            set {
                this.tvModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string JobNumber {
            get {
                return this.jobNumberField;
            }
            set {
                this.jobNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SignRequest", Order=4)]
        public SignRequest[] SignRequest {
            get {
                return this.signRequestField;
            }
            set {
                this.signRequestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0")]
    public partial class Status {
        
        private Result1 resultField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Result1 Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public partial class SignResponseOptionalOutputs {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oasis:names:tc:dss:1.0:core:schema")]
    public partial class Base64Signature {
        
        private byte[] valueField;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
        public byte[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oasis:names:tc:dss:1.0:core:schema")]
    public partial class SignatureObject {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("Base64Signature", typeof(Base64Signature), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.gematik.de/conn/SignatureService/v7.4")]
    public partial class SignResponse {
        
        private Status statusField;
        
        private SignResponseOptionalOutputs optionalOutputsField;
        
        private SignatureObject signatureObjectField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://ws.gematik.de/conn/ConnectorCommon/v5.0", Order=0)]
        public Status Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SignResponseOptionalOutputs OptionalOutputs {
            get {
                return this.optionalOutputsField;
            }
            set {
                this.optionalOutputsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oasis:names:tc:dss:1.0:core:schema", Order=2)]
        public SignatureObject SignatureObject {
            get {
                return this.signatureObjectField;
            }
            set {
                this.signatureObjectField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SignDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.gematik.de/conn/SignatureService/v7.4", Order=0)]
        public SignDocument SignDocument;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SignDocumentResponse", WrapperNamespace="http://ws.gematik.de/conn/SignatureService/v7.4", IsWrapped=true)]
    public partial class SignDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.gematik.de/conn/SignatureService/v7.4", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SignResponse")]
        public SignResponse[] SignDocumentResponse1;
    }
    
    public partial class Error {
    }
    
    public partial class VerifyDocumentRequest {
    }
    
    public partial class VerifyDocumentResponse1 {
    }
    
    public partial class GetJobNumberRequest {
    }
    
    public partial class GetJobNumberResponse1 {
    }
    
    public partial class StopSignatureRequest {
    }
    
    public partial class StopSignatureResponse1 {
    }
    
    public partial class DocumentBaseType {
    }
    
    public partial class RequestBaseType {
    }
    
    public partial class AdditionalServiceInformationType {
    }
    
    public partial class TrustStatusListType {
    }
    
    public partial class VerifiedUnderSignaturePolicyType {
    }
    
    public partial class VerifyUnderSignaturePolicyType {
    }
    
    public partial class EvidenceRecordValidityType {
    }
    
    public partial class DetailedSignatureReportType {
    }
    
    public partial class DHKeyValueType {
    }
    
    public partial class AgreementMethodType {
    }
    
    public partial class SigningTimeInfoType {
    }
    
    public partial class DetailType {
    }
    
    public partial class ResponseBaseType {
    }
    
    public partial class UpdateSignatureInstructionType {
    }
    
    public partial class SPUserNoticeType {
    }
    
    public partial class QualifyingPropertiesReferenceType {
    }
    
    public partial class GenericTimeStampType {
    }
    
    public partial class SignaturePropertiesType {
    }
    
    public partial class ManifestType {
    }
    
    public partial class EncryptedType {
    }
    
    public partial class QualifyingPropertiesType {
    }
    
    public partial class Property {
    }
    
    public partial class AttributeDesignatorType {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SignatureServicePortTypeClient : System.ServiceModel.ClientBase<SignatureServicePortType> {
        
        public SignatureServicePortTypeClient() {
        }
        
        public SignatureServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public SignDocumentResponse SignDocument(SignDocumentRequest request) {
            return base.Channel.SignDocument(request);
        }
    }
}
