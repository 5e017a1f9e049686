using System;
using System.Runtime.Remoting.Channels;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Tests
{
    /// <summary>
    /// A remote object this test process publishes through RemoteObjectManager, as the program it
    /// plays would, for the time of one test. A name (its port and URI) can be registered only once
    /// per process, so it is registered at the first use and then only listens while a test holds
    /// it: the programs other tests start (the live monitor) can publish it themselves, and MainAP's
    /// code in other tests does not find a live monitor here.
    /// </summary>
    public sealed class PublishedRemoteObject : IDisposable
    {
        private readonly IChannelReceiver _channel;

        public PublishedRemoteObject(string name)
        {
            _channel = (IChannelReceiver)ChannelServices.GetChannel(name);
            if (_channel == null)
            {
                RemoteObjectManager.Instance.RegisterRemoteObject(name);
                _channel = (IChannelReceiver)ChannelServices.GetChannel(name);
            }
            else
            {
                _channel.StartListening(null);
            }
        }

        public void Dispose()
        {
            _channel.StopListening(null);
        }
    }
}
