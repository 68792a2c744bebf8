// Stand-in for the TConnd client: one TCP connection to the game server, polled from the frame loop.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;

namespace WGTdpClientBase
{
    // Frames from the server are packed packets whose first 4 bytes hold the packet's total length in network byte
    // order; what the client sends is written as given. Callbacks run on the caller's thread, inside Update.
    public sealed class TConndServerHandler
    {
        // Unpacks one whole packet (buffer[0..size)); returns the message, or null when it does not unpack.
        public delegate object UnpackDelegate(byte[] buffer, int size);

        const int MaxPacketSize = 1 << 20;

        enum State { Shut, Connecting, Connected }

        State state = State.Shut;
        Socket socket;
        Task connectTask;
        readonly Stopwatch connectClock = new Stopwatch();
        float connectTimeout;
        TConndSocketEventDelegate onConnected;
        TConndSocketErrorHandleDelegate onError;
        int deferredError;
        byte[] recvBuf = new byte[64 * 1024];
        int recvLen;
        readonly Dictionary<NetworkReachability, int> traffic = new Dictionary<NetworkReachability, int>();

        public void Connect(string host, int port, TConndSocketEventDelegate connected, TConndSocketErrorHandleDelegate error, float timeoutSeconds)
        {
            Close();
            onConnected = connected;
            onError = error;
            connectTimeout = timeoutSeconds;
            socket = new Socket(SocketType.Stream, ProtocolType.Tcp) { NoDelay = true };
            connectClock.Restart();
            state = State.Connecting;
            connectTask = socket.ConnectAsync(host, port);
        }

        public bool IsConnected() => state == State.Connected;

        public bool IsShutDown() => state == State.Shut;

        public void Send(byte[] buffer, int length)
        {
            if (state != State.Connected) return;
            try
            {
                for (int sent = 0; sent < length;)
                    sent += socket.Send(buffer, sent, length - sent, SocketFlags.None);
                Count(length);
            }
            catch (SocketException e)
            {
                // Reported from the next Update, not from inside the caller's send.
                Close();
                deferredError = (int)e.SocketErrorCode;
            }
        }

        public void Update()
        {
            if (deferredError != 0)
            {
                int code = deferredError;
                deferredError = 0;
                onError?.Invoke(code);
                return;
            }
            if (state == State.Connecting) PollConnect();
            else if (state == State.Connected) Receive();
        }

        void PollConnect()
        {
            if (connectTask.IsCompletedSuccessfully)
            {
                state = State.Connected;
                onConnected?.Invoke();
            }
            else if (connectTask.IsCompleted)
                Fail(connectTask.Exception?.GetBaseException() is SocketException se ? (int)se.SocketErrorCode : (int)SocketError.SocketError);
            else if (connectClock.Elapsed.TotalSeconds > connectTimeout)
                Fail((int)SocketError.TimedOut);
        }

        void Receive()
        {
            try
            {
                while (socket.Available > 0)
                {
                    if (recvLen == recvBuf.Length) Array.Resize(ref recvBuf, recvBuf.Length * 2);
                    int n = socket.Receive(recvBuf, recvLen, recvBuf.Length - recvLen, SocketFlags.None);
                    recvLen += n;
                    Count(n);
                }
                // Readable with nothing to read: the server closed the connection.
                if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0) Fail((int)SocketError.ConnectionReset);
            }
            catch (SocketException e)
            {
                Fail((int)e.SocketErrorCode);
            }
        }

        // Takes the next whole packet from what was received and hands it to unpack; null while none is complete.
        public object ParseProtocolData(ref UnpackDelegate unpack)
        {
            if (recvLen < 4) return null;
            int size = recvBuf[0] << 24 | recvBuf[1] << 16 | recvBuf[2] << 8 | recvBuf[3];
            if (size < 4 || size > MaxPacketSize)
            {
                Close();
                deferredError = (int)SocketError.MessageSize;
                return null;
            }
            if (recvLen < size) return null;
            byte[] packet = new byte[size];
            Buffer.BlockCopy(recvBuf, 0, packet, 0, size);
            Buffer.BlockCopy(recvBuf, size, recvBuf, 0, recvLen - size);
            recvLen -= size;
            return unpack(packet, size);
        }

        public void Close()
        {
            socket?.Close();
            socket = null;
            connectTask = null;
            state = State.Shut;
            recvLen = 0;
            deferredError = 0;
        }

        void Fail(int errorCode)
        {
            Close();
            onError?.Invoke(errorCode);
        }

        void Count(int bytes)
        {
            NetworkReachability r = Application.internetReachability;
            traffic.TryGetValue(r, out int total);
            traffic[r] = total + bytes;
        }

        // Bytes sent and received while the device was on the given kind of network, since the last reset.
        public int GetStatistics(NetworkReachability reachability) => traffic.TryGetValue(reachability, out int n) ? n : 0;

        public void ResetStatistics() => traffic.Clear();
    }
}
