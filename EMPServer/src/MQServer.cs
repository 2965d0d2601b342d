using RabbitMQ.Client;
using RabbitMQ.Client.Events;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace EMPServer
{
    public sealed class MQServer : IDisposable
    {
        private IConnection connection;
        private IModel channelSend;
        private IBasicProperties prop;

        /// <summary>
        /// Connection settings are read once, when the object is constructed.
        /// </summary>
        private string ServerHost = Program.a.MQServerHost;
        private int ServerPort = Program.a.MQServerPort;
        private string ServerUser = Program.a.MQServerUser;
        private string ServerPW = Program.a.MQServerPW;
        private string ServerVHost = Program.a.MQServerVHost;
        private string exchangeName = "";
        private string serverId = "";

        public MQServer(string serverId)
        {
            this.serverId = serverId;
            // Each server gets its own exchange, for example serverId "7" gives "WS_7".
            exchangeName = String.Format("WS_{0}", serverId);
            LoginMQ();
        }

        public string GetServerID()
        {
            return serverId;
        }
        public string GetServerExchangeName()
        {
            return exchangeName;
        }

        public void LoginMQ()
        {
            try
            {
                // Returning early when the link is up lets SendMQ call this before every publish.
                if (connection != null && channelSend != null && connection.IsOpen && channelSend.IsOpen)
                    return;

                ConnectionFactory factory = new ConnectionFactory
                {
                    HostName = ServerHost,
                    Port = ServerPort,
                    UserName = ServerUser,
                    Password = ServerPW,
                    VirtualHost = ServerVHost
                };
                factory.ClientProperties.Add("ProcessServerVersion", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
                factory.ClientProperties.Add("ServerID", serverId);

                try
                {
                    // The heartbeat is in seconds, so a dead link is noticed within a few tens of
                    // seconds.
                    factory.RequestedHeartbeat = TimeSpan.FromSeconds(10);
                    if (connection == null || !connection.IsOpen)
                        connection = factory.CreateConnection();
                    // RabbitMQ.Client 6.x has no AutoClose (was set false here): a connection stays open
                    // after its last channel closes.
                }
                catch (RabbitMQ.Client.Exceptions.BrokerUnreachableException)
                { }

                channelSend = connection.CreateModel();
                prop = channelSend.CreateBasicProperties();
                prop.Headers = new Dictionary<string, Object>();
                prop.Headers.Add("pk", "");
                // A fanout exchange copies each message to every bound queue and ignores the
                // routing key. It is not durable and not auto-deleted.
                channelSend.ExchangeDeclare(exchangeName, ExchangeType.Fanout, false, false, null);
            }
            catch { }
        }

        public void LogoutMQ()
        {
            try
            {
                channelSend.Close();
            }
            catch (Exception) { }

            try
            {
                connection.Close();
            }
            catch (Exception) { }
        }

        public void SendMQ(MQType type, int pk, object value)
        {
            try
            {
                LoginMQ();
                if (channelSend != null)
                {
                    prop.Type = type.ToString();
                    // The key is sent as UTF-8 decimal text, for example 42 becomes the bytes of
                    // "42".
                    prop.Headers["pk"] = Encoding.UTF8.GetBytes(pk.ToString());
                    channelSend.BasicPublish(exchangeName, "", prop, ObjectByteArrayConverter.ObjectToByteArray(value));
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            LogoutMQ();
        }
    }
} // EMPServer
