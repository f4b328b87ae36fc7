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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReadVSDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.gematik.de/conn/vsds/VSDService/v5.2", Order=0)]
        public RALNOTOR.VellaliaVSDService.ReadVSD ReadVSD;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ReadVSDResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://ws.gematik.de/conn/vsds/VSDService/v5.2", Order=0)]
        public RALNOTOR.VellaliaVSDService.ReadVSDResponse ReadVSDResponse;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class VSDServicePortTypeClient : System.ServiceModel.ClientBase<RALNOTOR.VellaliaVSDService.VSDServicePortType> {
        
        public VSDServicePortTypeClient() {
        }
        
        public VSDServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public RALNOTOR.VellaliaVSDService.ReadVSDResponse ReadVSD(RALNOTOR.VellaliaVSDService.ReadVSD ReadVSD1) {
            ReadVSDRequest inValue = new ReadVSDRequest();
            inValue.ReadVSD = ReadVSD1;
            return base.Channel.ReadVSD(inValue).ReadVSDResponse;
        }
    }
}
