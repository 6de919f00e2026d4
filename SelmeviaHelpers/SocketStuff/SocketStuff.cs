/*
 * Exchanges MessageData objects over TCP, one request and an optional reply per connection,
 * serialized with BinaryFormatter and limited to the types MessageDataBinder allows. Sender
 * connects, writes one object and then blocks reading the reply. Listener accepts connections in a
 * loop on the calling thread, reads one object, raises GotData, then writes its ResponseData field
 * back on the same stream if it is set. The static Checking flag is shared by every Listener and
 * ends that loop.
 */
using System;
using System.Collections.Generic;

namespace SelmeviaHelpers.SocketStuff
{
    public class Sender
    {
        public MessageData SendMessage(string Address, int Port, MessageData Data)
        {
            System.Net.Sockets.TcpClient Client = new System.Net.Sockets.TcpClient();
            Client.SendTimeout = 5000;

            // Stays null on any failure, so a refused connection, a rejected type or a missing
            // reply all come back as null. Deserialize blocks until the listener replies; if the
            // listener closes without writing ResponseData, it throws and null is returned. No
            // receive timeout is set on this client.
            MessageData ResponseData = null;
            try
            {
                Client.Connect(Address, Port);

                System.Net.Sockets.NetworkStream NStream = Client.GetStream();

                System.Runtime.Serialization.IFormatter Formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder applies to both the object sent and the reply read back.
                Formatter.Binder = new MessageDataBinder();

                //send the data
                Formatter.Serialize(NStream, Data);

                //wait for response
                ResponseData = (MessageData)Formatter.Deserialize(NStream);
            }
            catch (Exception)
            {

            }
            finally
            {
                Client.Close();
            }

            return ResponseData;
        }
    }

    public class Listener
    {
        /// <summary>
        /// Invoked with the received MessageData as the sender argument.
        /// </summary>
        public EventHandler GotData;

        public MessageData Data;
        /// <summary>
        /// Not cleared between connections, so once set it is sent to every later sender until
        /// changed.
        /// </summary>
        public MessageData ResponseData;

        System.Net.Sockets.TcpListener listener;

        /// <summary>
        /// Static, so constructing any Listener sets it true, and StopListen on any instance sets
        /// it false for all of them.
        /// </summary>
        static bool Checking_;
        public static bool Checking
        {
            get { return Checking_; }
            set { Checking_ = value; }
        }

        /// <summary>
        /// Stopping the TcpListener makes a blocked AcceptTcpClient throw; the loop catches that
        /// and exits once Checking reads false.
        /// </summary>
        public void StopListen()
        {
            listener.Stop();
            Checking = false;
        }

        public Listener()
        {
            Checking = true;
        }

        /// <summary>
        /// Blocks the calling thread until Checking becomes false.
        /// </summary>
        public void ListenForMessage(int Port)
        {
            listener = new System.Net.Sockets.TcpListener(Port);
            listener.Start();

            while (Checking)
            {
                try
                {
                    using (var Connection = listener.AcceptTcpClient())
                    {
                        Connection.ReceiveTimeout = 5000;
                        var NStream = Connection.GetStream();

                        var Formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                        Formatter.Binder = new MessageDataBinder();

                        Data = (MessageData)Formatter.Deserialize(NStream);
                        try
                        {
                            // Overwrites any IPAddress the sender supplied with the connection's
                            // remote address.
                            Data.IPAddress = ((System.Net.IPEndPoint)Connection.Client.RemoteEndPoint).Address.ToString();
                        }
                        catch (Exception)
                        {

                        }

                        // Handlers run before the reply is written, so they can set ResponseData
                        // for this connection.
                        if (GotData != null) GotData(Data, new EventArgs());

                        if (ResponseData != null)
                        {
                            Formatter.Serialize(NStream, ResponseData);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }

            listener.Stop();
        }
    }

    class MessageDataBinder : System.Runtime.Serialization.SerializationBinder
    {
        static readonly Type[] AllowedTypes =
        {
            typeof(MessageData),
            typeof(MessageData[]),
            typeof(List<MessageData>),
            typeof(DateTime),
            typeof(DateTime?),
            typeof(string),
            typeof(byte[])
        };

        /// <summary>
        /// Matches on the type's full name alone and ignores assemblyName; for example,
        /// "System.String" returns typeof(string). Any other name throws, which aborts the
        /// surrounding Deserialize call.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            foreach (Type Allowed in AllowedTypes)
            {
                if (Allowed.FullName == typeName) return Allowed;
            }
            throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
        }
    }

    [Serializable]
    public class MessageData
    {
        DateTime? MessageDate_;
        public DateTime? MessageDate
        {
            get { return MessageDate_; }
            set { MessageDate_ = value; }
        }

        string SenderID_;
        public string SenderID
        {
            get { return SenderID_; }
            set { SenderID_ = value; }
        }

        string MessageType_;
        public string MessageType
        {
            get { return MessageType_; }
            set { MessageType_ = value; }
        }

        string Message_;
        public string Message
        {
            get { return Message_; }
            set { Message_ = value; }
        }

        byte[] FileData_;
        public byte[] FileData
        {
            get { return FileData_; }
            set { FileData_ = value; }
        }

        string FileType_;
        public string FileType
        {
            get { return FileType_; }
            set { FileType_ = value; }
        }

        string FileName_;
        public string FileName
        {
            get { return FileName_; }
            set { FileName_ = value; }
        }

        string IPAddress_;
        public string IPAddress
        {
            get { return IPAddress_; }
            set { IPAddress_ = value; }
        }

        /// <summary>
        /// Lets a message nest further messages; List&lt;MessageData&gt; is in the binder's allowed
        /// list, so these deserialize too.
        /// </summary>
        List<MessageData> SubMessages_;
        public List<MessageData> SubMessages
        {
            get { return SubMessages_; }
            set { SubMessages_ = value; }
        }
    }
}
