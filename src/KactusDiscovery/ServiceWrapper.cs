namespace KactusDiscovery
{
    using System.ServiceModel;

    /// <summary>
    /// Crea el canal WCF hacia el servidor de aplicaciones: valueA es el host y valueB el puerto,
    /// en net.tcp://valueA:valueB/ seguido del nombre del contrato.
    /// </summary>
    public class ServiceWrapper<T>
    {
        public ServiceWrapper(string valueA, string valueB)
        {
            ChannelFactory<T> factory = new ChannelFactory<T>(new NetTcpBinding(SecurityMode.None),
                new EndpointAddress("net.tcp://" + valueA + ":" + valueB + "/" + typeof(T).Name));
            Channel = factory.CreateChannel();
        }

        public T Channel { get; private set; }
    }
}
