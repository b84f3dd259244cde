/*
 * Declares registering subscribers per message type and publishing a message to the bus.
 */
using System;

namespace Foundation.Contracts
{
    public interface IMessageBus
    {
        void Register(IMessageBusSubscriber subscriber, Type messageType);
        void Unregister(IMessageBusSubscriber subscriber, Type messageType);
        void Notify<TMessage>(TMessage message);
    }
}
