namespace RALNOTOR.VellaliaVSDService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.gematik.de/conn/vsds/VSDService/v5.2", ConfigurationName="VellaliaVSDService.VSDServicePortType")]
    public interface VSDServicePortType {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/vsds/VSDService/v6.0#ReadVSD", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(RALNOTOR.VellaliaVSDService.Error), Action="http://ws.gematik.de/conn/vsds/VSDService/v6.0#ReadVSD", Name="Error", Namespace="http://ws.gematik.de/tel/error/v2.0")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReadVSDResponse1 ReadVSD(ReadVSDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://ws.gematik.de/conn/vsds/VSDService/v6.0#ReadVSD", ReplyAction="*")]
        System.Threading.Tasks.Task<ReadVSDResponse1> ReadVSDAsync(ReadVSDRequest request);
    }
}
