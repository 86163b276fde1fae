// Stand-in for the Crestron processor's sockets (Crestron.SimplSharp.CrestronSockets), which can't be had here.
// A TCPClient over a real socket. Setting: when the environment variable CRESTRON_TCP_HOST is set, it connects
// there instead of the address it was given, so that no run reaches the address a program names.
using System;
using System.Net.Sockets;

namespace Crestron.SimplSharp.CrestronSockets
{
    /// <summary>
    /// Fewer codes than Crestron's enum has.
    /// </summary>
    public enum SocketErrorCodes
    {
        SOCKET_OK,
        SOCKET_CONNECT_FAILED,
        SOCKET_NOT_CONNECTED
    }

    /// <summary>
    /// Fewer states than Crestron's enum; a dropped link shows only as NO_CONNECT here.
    /// </summary>
    public enum SocketStatus
    {
        SOCKET_STATUS_NO_CONNECT,
        SOCKET_STATUS_CONNECTED,
        SOCKET_STATUS_CONNECT_FAILED
    }

    public delegate void TCPClientReceiveCallback(TCPClient myTCPClient, int numberOfBytesReceived);

    public class TCPClient
    {
        private readonly string address;
        private readonly int port;
        private TcpClient client;
        public readonly byte[] IncomingDataBuffer;
        public SocketStatus ClientStatus { get; private set; }

        public TCPClient(string addressToConnectTo, int portNumber, int bufferSize)
        {
            address = Environment.GetEnvironmentVariable("CRESTRON_TCP_HOST") ?? addressToConnectTo;
            port = portNumber;
            IncomingDataBuffer = new byte[bufferSize];
        }

        public SocketErrorCodes ConnectToServer()
        {
            try
            {
                client = new TcpClient();
                client.Connect(address, port);
                ClientStatus = SocketStatus.SOCKET_STATUS_CONNECTED;
                return SocketErrorCodes.SOCKET_OK;
            }
            catch (SocketException)
            {
                ClientStatus = SocketStatus.SOCKET_STATUS_CONNECT_FAILED;
                return SocketErrorCodes.SOCKET_CONNECT_FAILED;
            }
        }

        public SocketErrorCodes SendData(byte[] dataToSend, int lengthToSend)
        {
            try
            {
                client.GetStream().Write(dataToSend, 0, lengthToSend);
                return SocketErrorCodes.SOCKET_OK;
            }
            catch (Exception)
            {
                ClientStatus = SocketStatus.SOCKET_STATUS_NO_CONNECT;
                return SocketErrorCodes.SOCKET_NOT_CONNECTED;
            }
        }

        /// <summary>Calls back once, when data has arrived in IncomingDataBuffer (0 bytes: the connection closed).</summary>
        public SocketErrorCodes ReceiveDataAsync(TCPClientReceiveCallback callback)
        {
            if (ClientStatus != SocketStatus.SOCKET_STATUS_CONNECTED)
                return SocketErrorCodes.SOCKET_NOT_CONNECTED;
            client.GetStream().ReadAsync(IncomingDataBuffer, 0, IncomingDataBuffer.Length).ContinueWith(task =>
            {
                var count = task.IsFaulted ? 0 : task.Result;
                if (count == 0)
                    ClientStatus = SocketStatus.SOCKET_STATUS_NO_CONNECT;
                callback(this, count);
            });
            return SocketErrorCodes.SOCKET_OK;
        }
    }
}
