// Stand-in for a MongoDB server, which no registry serves here: it speaks as much of the MongoDB
// wire protocol (OP_QUERY and OP_MSG) as the driver uses to connect, authenticate with
// SCRAM-SHA-256, insert and close, keeps the documents in memory by database and collection, and
// prints each document it stores. Start: mono MongoServer.exe PORT USERNAME PASSWORD
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

namespace MongoServer
{
    /// <summary>
    /// Start runs an accept loop with one background thread per client, and Serve reads each
    /// message header and hands the rest to Query or Msg, both of which pass one command document
    /// to Command; a Connection carries the SCRAM state from saslStart to saslContinue, and
    /// Databases is shared by all connections under a lock in Store. Unlike a MongoDB server, it
    /// knows only the single user and password given on its command line.
    /// </summary>
    public class Server
    {
        /// <summary>
        /// The SCRAM-SHA-256 iteration count is fixed here, where a MongoDB server takes it from
        /// its settings.
        /// </summary>
        const int OpReply = 1, OpQuery = 2004, OpMsg = 2013, Iterations = 4096;
        readonly TcpListener listener;
        readonly string username, password;
        int connections;

        /// <summary>
        /// The stored documents by database, then by collection.
        /// </summary>
        public readonly Dictionary<string, Dictionary<string, List<BsonDocument>>> Databases = new Dictionary<string, Dictionary<string, List<BsonDocument>>>();

        public Server(int port, string username, string password)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.username = username;
            this.password = password;
        }

        static void Main(string[] args)
        {
            new Server(int.Parse(args[0]), args[1], args[2]).Start();
            Console.WriteLine("MongoDB stand-in listening on 127.0.0.1:" + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        void Serve(TcpClient client)
        {
            var connection = new Connection { Id = Interlocked.Increment(ref connections) };
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new BinaryReader(stream);
                try
                {
                    while (true)
                    {
                        int length = reader.ReadInt32();
                        int requestId = reader.ReadInt32();
                        reader.ReadInt32();
                        int opCode = reader.ReadInt32();
                        byte[] message = reader.ReadBytes(length - 16);
                        if (message.Length < length - 16)
                            return;
                        byte[] reply = opCode == OpMsg ? Msg(message, connection) : opCode == OpQuery ? Query(message, connection) : null;
                        if (reply == null)
                            return;
                        var header = new BinaryWriter(stream);
                        header.Write(reply.Length + 16);
                        header.Write(0);
                        header.Write(requestId);
                        header.Write(opCode == OpMsg ? OpMsg : OpReply);
                        header.Write(reply);
                    }
                }
                catch (EndOfStreamException)
                {
                }
                catch (IOException)
                {
                }
            }
        }

        static BsonDocument ReadDocument(byte[] message, ref int pos)
        {
            int size = BitConverter.ToInt32(message, pos);
            var document = BsonSerializer.Deserialize<BsonDocument>(new MemoryStream(message, pos, size));
            pos += size;
            return document;
        }

        static int CString(byte[] message, ref int pos)
        {
            int start = pos;
            while (message[pos] != 0)
                pos++;
            pos++;
            return start;
        }

        // OP_QUERY carries the first hello of a connection: flags, collection, skip, count, query.
        byte[] Query(byte[] message, Connection connection)
        {
            int pos = 4;
            CString(message, ref pos);
            pos += 8;
            BsonDocument answer = Command(ReadDocument(message, ref pos), connection);
            var reply = new MemoryStream();
            var writer = new BinaryWriter(reply);
            writer.Write(0);
            writer.Write(0L);
            writer.Write(0);
            writer.Write(1);
            writer.Write(answer.ToBson());
            return reply.ToArray();
        }

        // OP_MSG: flags, a body section (kind 0) and document sequences (kind 1) that join the body
        // as arrays; a checksum closes the message where flag bit 0 is set.
        byte[] Msg(byte[] message, Connection connection)
        {
            uint flags = BitConverter.ToUInt32(message, 0);
            int end = message.Length - ((flags & 1) != 0 ? 4 : 0);
            int pos = 4;
            BsonDocument body = null;
            var sequences = new List<KeyValuePair<string, BsonArray>>();
            while (pos < end)
            {
                byte kind = message[pos++];
                if (kind == 0)
                    body = ReadDocument(message, ref pos);
                else
                {
                    int sectionEnd = pos + BitConverter.ToInt32(message, pos);
                    pos += 4;
                    int nameStart = CString(message, ref pos);
                    string name = Encoding.UTF8.GetString(message, nameStart, pos - nameStart - 1);
                    var documents = new BsonArray();
                    while (pos < sectionEnd)
                        documents.Add(ReadDocument(message, ref pos));
                    sequences.Add(new KeyValuePair<string, BsonArray>(name, documents));
                }
            }
            foreach (var sequence in sequences)
                body[sequence.Key] = sequence.Value;
            var reply = new MemoryStream();
            var writer = new BinaryWriter(reply);
            writer.Write(0);
            writer.Write((byte)0);
            writer.Write(Command(body, connection).ToBson());
            return reply.ToArray();
        }

        static BsonDocument Error(int code, string codeName, string message)
        {
            return new BsonDocument { { "ok", 0 }, { "errmsg", message }, { "code", code }, { "codeName", codeName } };
        }

        BsonDocument Command(BsonDocument command, Connection connection)
        {
            string name = command.GetElement(0).Name;
            switch (name)
            {
                case "hello":
                case "isMaster":
                case "ismaster":
                    var hello = new BsonDocument
                    {
                        { "helloOk", true }, { "isWritablePrimary", true }, { "ismaster", true },
                        { "maxBsonObjectSize", 16 * 1024 * 1024 }, { "maxMessageSizeBytes", 48000000 }, { "maxWriteBatchSize", 100000 },
                        { "localTime", DateTime.UtcNow }, { "logicalSessionTimeoutMinutes", 30 }, { "connectionId", connection.Id },
                        { "minWireVersion", 0 }, { "maxWireVersion", 21 }, { "readOnly", false }, { "ok", 1 }
                    };
                    if (command.Contains("saslSupportedMechs"))
                        hello["saslSupportedMechs"] = new BsonArray { "SCRAM-SHA-256" };
                    return hello;
                case "saslStart":
                    return SaslStart(command, connection);
                case "saslContinue":
                    return SaslContinue(command, connection);
                case "endSessions":
                    return new BsonDocument("ok", 1);
                case "insert":
                    // Once a connection has authenticated it may insert into any database, where a
                    // MongoDB server also checks the user's roles on that database.
                    if (!connection.Authenticated)
                        return Error(13, "Unauthorized", "command insert requires authentication");
                    // Documents are stored exactly as sent: a missing _id is not added and a
                    // repeated _id is not refused, where a MongoDB server adds one and rejects a
                    // duplicate.
                    var stored = Store(command["$db"].AsString, command["insert"].AsString, command["documents"].AsBsonArray);
                    return new BsonDocument { { "n", stored }, { "ok", 1 } };
                default:
                    return Error(59, "CommandNotFound", "no such command: '" + name + "'");
            }
        }

        int Store(string database, string collection, BsonArray documents)
        {
            lock (Databases)
            {
                Dictionary<string, List<BsonDocument>> collections;
                if (!Databases.TryGetValue(database, out collections))
                    Databases[database] = collections = new Dictionary<string, List<BsonDocument>>();
                List<BsonDocument> stored;
                if (!collections.TryGetValue(collection, out stored))
                    collections[collection] = stored = new List<BsonDocument>();
                foreach (BsonDocument document in documents)
                {
                    stored.Add(document);
                    Console.WriteLine("stored in " + database + "." + collection + ": " + document);
                }
                return documents.Count;
            }
        }

        // SCRAM-SHA-256 (RFC 7677): the client's first message names the user and brings a nonce;
        // the server answers with the joined nonce, its salt and the iteration count.
        BsonDocument SaslStart(BsonDocument command, Connection connection)
        {
            if (command["mechanism"].AsString != "SCRAM-SHA-256")
                return Error(2, "BadValue", "unsupported mechanism " + command["mechanism"]);
            string first = Encoding.UTF8.GetString(command["payload"].AsByteArray);
            connection.ClientFirstBare = first.Substring(first.IndexOf(",,") + 2);
            var fields = Fields(connection.ClientFirstBare);
            connection.User = fields["n"];
            var random = new byte[24];
            // A new random salt is drawn on every saslStart, where a MongoDB server keeps one salt
            // per user with that user's stored credentials.
            var salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
                rng.GetBytes(salt);
            }
            connection.Salt = salt;
            connection.Nonce = fields["r"] + Convert.ToBase64String(random);
            connection.ServerFirst = "r=" + connection.Nonce + ",s=" + Convert.ToBase64String(salt) + ",i=" + Iterations;
            return new BsonDocument
            {
                { "conversationId", 1 }, { "done", false }, { "payload", new BsonBinaryData(Encoding.UTF8.GetBytes(connection.ServerFirst)) }, { "ok", 1 }
            };
        }

        // The client's final message proves the password; the server checks the proof and signs.
        BsonDocument SaslContinue(BsonDocument command, Connection connection)
        {
            string final = Encoding.UTF8.GetString(command["payload"].AsByteArray);
            var fields = Fields(final);
            string withoutProof = final.Substring(0, final.LastIndexOf(",p="));
            string authMessage = connection.ClientFirstBare + "," + connection.ServerFirst + "," + withoutProof;
            byte[] salted = Pbkdf2(Encoding.UTF8.GetBytes(password), connection.Salt, Iterations);
            byte[] clientKey = Hmac(salted, "Client Key");
            byte[] storedKey;
            using (var sha = SHA256.Create())
                storedKey = sha.ComputeHash(clientKey);
            byte[] signature = Hmac(storedKey, authMessage);
            byte[] proof = Convert.FromBase64String(fields["p"]);
            byte[] expected = clientKey.Select((b, i) => (byte)(b ^ signature[i])).ToArray();
            if (connection.User != username || fields["r"] != connection.Nonce || !proof.SequenceEqual(expected))
                return Error(18, "AuthenticationFailed", "Authentication failed.");
            connection.Authenticated = true;
            string serverFinal = "v=" + Convert.ToBase64String(Hmac(Hmac(salted, "Server Key"), authMessage));
            return new BsonDocument
            {
                { "conversationId", 1 }, { "done", true }, { "payload", new BsonBinaryData(Encoding.UTF8.GetBytes(serverFinal)) }, { "ok", 1 }
            };
        }

        static Dictionary<string, string> Fields(string message)
        {
            return message.Split(',').Where(f => f.Length > 1 && f[1] == '=').ToDictionary(f => f.Substring(0, 1), f => f.Substring(2));
        }

        static byte[] Hmac(byte[] key, string text)
        {
            using (var hmac = new HMACSHA256(key))
                return hmac.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        // PBKDF2 with HMAC-SHA-256, one block: the length of the hash.
        static byte[] Pbkdf2(byte[] password, byte[] salt, int iterations)
        {
            using (var hmac = new HMACSHA256(password))
            {
                byte[] u = hmac.ComputeHash(salt.Concat(new byte[] { 0, 0, 0, 1 }).ToArray());
                byte[] result = (byte[])u.Clone();
                for (int i = 1; i < iterations; i++)
                {
                    u = hmac.ComputeHash(u);
                    for (int j = 0; j < result.Length; j++)
                        result[j] ^= u[j];
                }
                return result;
            }
        }

        class Connection
        {
            public int Id;
            public bool Authenticated;
            public string User, ClientFirstBare, ServerFirst, Nonce;
            public byte[] Salt;
        }
    }
}
