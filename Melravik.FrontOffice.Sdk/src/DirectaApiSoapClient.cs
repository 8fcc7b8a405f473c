/*
 * Wraps a WCF ClientBase so callers get a typed provider channel, with an optional callback to
 * adjust the client before the channel is taken.
 */
using Melravik.FrontOffice.Sdk.Services.Dapi;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

class DirectaApiSoapClient : ClientBase<IDirectaApiProvider>
{
    protected DirectaApiSoapClient(Binding binding, EndpointAddress remoteAddress)
        : base(binding, remoteAddress)
    {
    }

    public static IDirectaApiProvider CreateSoapDirectaApiProviderChannel(Binding binding, EndpointAddress remoteAddress, Action<DirectaApiSoapClient> configureSoapClient = null)
    {
        DirectaApiSoapClient webClient = new DirectaApiSoapClient(binding, remoteAddress);

        if (configureSoapClient != null)
        {
            // The callback runs before Channel is read, so settings it makes on ClientCredentials
            // are in place when the channel is created.
            configureSoapClient(webClient);
        }

        return webClient.Channel;
    }
}
