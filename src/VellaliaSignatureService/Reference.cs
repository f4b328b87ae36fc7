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
}
