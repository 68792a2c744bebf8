// The game-server stand-in: one client connection: the TConnd stand-in's frames and cipher read back, each CSPKG unpacked with the game's own classes and handed to its handler; replies and pushes written as plain CSPKG packets.
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using K4os.Compression.LZ4;
using PkgCS;
using tsf4g_tdr_csharp;

namespace GameServer
{
    public sealed class Connection
    {
        // The client's send buffer (SSNetwork.MAX_BUFSIZE): no request unpacks larger.
        const int MaxRequest = 66 * 1024;
        // The client's largest packet (TConndServerHandler.MaxPacketSize).
        const int MaxReply = 1 << 20;

        public readonly Server Server;
        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly byte[] sendBuffer = new byte[MaxReply];
        byte[] key;

        /// <summary>Set by the login: the account and the role of the area it logged in to.</summary>
        public Account Account;
        public Role Role;

        internal Connection(Server server, TcpClient client)
        {
            Server = server;
            this.client = client;
            stream = client.GetStream();
        }

        internal void Start() => new Thread(Run) { IsBackground = true, Name = "GameServer connection" }.Start();

        public void Close()
        {
            client.Close();
            Server.Closed(this);
        }

        /// <summary>The transport key from here on: MD5 of the access token, as SSNetwork.RefreshCryptKeyVD makes it.</summary>
        public void SetKey(string accessToken) => key = MD5.HashData(Encoding.ASCII.GetBytes(accessToken));

        void Run()
        {
            try
            {
                for (CSPKG req; (req = Next()) != null;)
                {
                    Console.WriteLine("[GameServer] {0} seq {1}", (CSCMDID)req.stHead.dwCmd, req.stHead.dwSequenceId);
                    lock (Server.World)
                    {
                        if (Server.Handlers.TryGetValue(req.stHead.dwCmd, out Action<Connection, CSPKG> handler))
                            handler(this, req);
                        else
                            Fallback.Answer(this, req);
                    }
                }
            }
            catch (Exception e) when (!(e is IOException || e is ObjectDisposedException))
            {
                Console.WriteLine("[GameServer] closing a connection: " + e);
            }
            catch (Exception)
            {
            }
            finally
            {
                Close();
            }
        }

        // One request (SSNetwork.Send): [int16 BE length][int16 BE flag] then the packed CSPKG, flag 1 meaning a 16-byte IV
        // and AES-128-CBC/PKCS7; with the client's cipher off, the packed CSPKG alone, whose first 4 bytes (BE) are its length.
        // A CS_COMPRESSED_NTF carries the packed request as one raw LZ4 block. Null when the client closed.
        CSPKG Next()
        {
            byte[] head = Read(4, true);
            if (head == null)
                return null;
            byte[] packet;
            if (head[0] == 0 && head[1] == 0)
            {
                packet = new byte[head[2] << 8 | head[3]];
                head.CopyTo(packet, 0);
                Read(packet.Length - 4, false).CopyTo(packet, 4);
            }
            else
            {
                byte[] payload = Read((head[0] << 8 | head[1]) - 4, false);
                packet = (head[2] << 8 | head[3]) == 1 ? Decrypt(payload) : payload;
            }

            CSPKG req = Unpack(packet, packet.Length);
            if (req.stHead.dwCmd == (uint)CSCMDID.CS_COMPRESSED_NTF)
            {
                CSCompressedNtf zipped = req.stBody.stCSCompressedNtf;
                byte[] plain = new byte[MaxRequest];
                int size = LZ4Codec.Decode(zipped.szBuff, 0, zipped.iCount, plain, 0, plain.Length);
                if (size < 0)
                    throw new InvalidDataException("a compressed request that does not decode");
                req = Unpack(plain, size);
            }
            return req;
        }

        byte[] Read(int count, bool mayEnd)
        {
            byte[] data = new byte[count];
            for (int got = 0; got < count;)
            {
                int n = stream.Read(data, got, count - got);
                if (n == 0)
                {
                    if (mayEnd && got == 0)
                        return null;
                    throw new IOException("the client closed inside a frame");
                }
                got += n;
            }
            return data;
        }

        byte[] Decrypt(byte[] data)
        {
            if (key == null)
                throw new InvalidDataException("an encrypted request before the login that gives the key");
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                return aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16), PaddingMode.PKCS7);
            }
        }

        static CSPKG Unpack(byte[] buffer, int size)
        {
            var pkg = new CSPKG();
            int used = 0;
            TdrError.ErrorType ret = pkg.unpack(ref buffer, size, ref used, 0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                throw new InvalidDataException("a request that does not unpack: " + TdrError.getErrorString(ret));
            return pkg;
        }

        /// <summary>A new packet of the given command with its body member constructed.</summary>
        public static CSPKG Packet(CSCMDID cmd)
        {
            var pkg = new CSPKG();
            pkg.stHead.dwCmd = (uint)cmd;
            pkg.construct();
            return pkg;
        }

        /// <summary>Answers req: the caller's sequence id finds the callback on the client.</summary>
        public void Reply(CSPKG req, CSPKG res)
        {
            res.stHead.dwSequenceId = req.stHead.dwSequenceId;
            Send(res);
        }

        /// <summary>A push: sequence id 0, routed on the client by its command id.</summary>
        public void Push(CSPKG ntf)
        {
            ntf.stHead.dwSequenceId = 0;
            Send(ntf);
        }

        void Send(CSPKG pkg)
        {
            lock (sendBuffer)
            {
                byte[] buffer = sendBuffer;
                int used = 0;
                TdrError.ErrorType ret = pkg.pack(ref buffer, buffer.Length, ref used, 0);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    throw new InvalidDataException((CSCMDID)pkg.stHead.dwCmd + " does not pack: " + TdrError.getErrorString(ret));
                stream.Write(buffer, 0, used);
            }
        }
    }
}
