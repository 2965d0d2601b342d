using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace BRISANIX
{
    /// <summary>
    /// 로컬 API 를 다른 이름(공인 주소, SSH 터널 주소)으로 불러도 받도록 끝점의 주소 검사를 푼다.
    /// 설정(HostNameAddressBehaviorExtension)으로 끝점에 붙인다.
    /// </summary>
    public class HostNameAddressBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.AddressFilter = new MatchAllMessageFilter();
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
