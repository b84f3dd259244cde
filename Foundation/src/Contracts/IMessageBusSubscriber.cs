/*
 * Declares a generic Notify through which a subscriber receives a message.
 */
namespace Foundation.Contracts
{
    public interface IMessageBusSubscriber
    {
        void Notify<TMessage>(TMessage message);
    }
}
