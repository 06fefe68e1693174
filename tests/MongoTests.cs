/*
 * Checks a Mongo client against an in-process MongoServer.Server that accepts only user "web" with
 * password "secret". Each test starts its own server on a fresh loopback port, connects with a
 * chosen password, selects database "shop" and collection "orders", and then reads the server's
 * Databases map to see what arrived.
 */
using System.Collections.Generic;
using MongoDB.Driver;
using MongoDbApi;
using Xunit;

namespace Tests
{
    public class MongoTests
    {
        // Starts the stand-in on a free loopback port, accepting "web" and "secret", and connects.
        static Mongo Connect(string password, out MongoServer.Server server)
        {
            int port = Server.FreePort();
            server = new MongoServer.Server(port, "web", "secret");
            server.Start();
            var mongo = new Mongo();
            mongo.connect("127.0.0.1", port, "web", password);
            mongo.select_db("shop");
            mongo.select_coll("orders");
            return mongo;
        }

        [Fact]
        public void InsertStoresDocumentsInTheSelectedCollection()
        {
            MongoServer.Server server;
            var mongo = Connect("secret", out server);
            // A dictionary and an anonymous object are both accepted. The asserts below expect
            // them stored in insert order, with count read back as a 32-bit integer.
            mongo.insert(new Dictionary<string, object> { { "item", "tea" }, { "count", 2 } });
            mongo.insert(new { item = "milk", count = 1 });

            var stored = server.Databases["shop"]["orders"];
            Assert.Equal(2, stored.Count);
            Assert.Equal("tea", stored[0]["item"].AsString);
            Assert.Equal(2, stored[0]["count"].AsInt32);
            Assert.Equal("milk", stored[1]["item"].AsString);
        }

        [Fact]
        public void WrongPasswordFailsWithAuthenticationError()
        {
            MongoServer.Server server;
            var mongo = Connect("wrong", out server);
            // Connect returns normally even with the wrong password, so the failure is expected at
            // the first insert, and nothing may be stored.
            Assert.Throws<MongoAuthenticationException>(() => mongo.insert(new { item = "tea" }));
            Assert.Empty(server.Databases);
        }
    }
}
