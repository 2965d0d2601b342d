using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;

namespace EMP.Common
{
    public static class RabbitModelExt
    {
        /// <summary>
        /// queue 의 메세지를 받기 시작한다 (받으면 자동 확인). 메세지마다 handler(채널, 소비자, 메세지)를 부른다.
        /// </summary>
        public static string StartConsume(this IModel channel, string queue, Action<IModel, DefaultBasicConsumer, BasicDeliverEventArgs> handler)
        {
            EventingBasicConsumer consumer = new EventingBasicConsumer(channel);
            consumer.Received += (sender, ev) => handler(channel, consumer, ev);
            return channel.BasicConsume(queue, true, consumer);
        }
    }
}
