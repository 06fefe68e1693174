/*
 * Holds one MongoDB client, database and collection, which connect, select_db and select_coll set
 * in that order, so insert writes each object into the last chosen collection.
 */
using MongoDB.Bson;
using MongoDB.Driver;

namespace MongoDbApi
{
    public class Mongo
    {
        MongoClient client;
        IMongoDatabase db;
        IMongoCollection<BsonDocument> coll;

        /// <summary>
        /// Credentials are checked against the admin database, whichever database is selected
        /// later.
        /// </summary>
        public void connect(string host, int port, string username, string password) { client = new MongoClient(new MongoClientSettings { Server = new MongoServerAddress(host, port), Credential = MongoCredential.CreateCredential("admin", username, password) }); }
		public void select_db(string name) { db = client.GetDatabase(name); }
		public void select_coll(string collection) { coll = db.GetCollection<BsonDocument>(collection); }
		/// <summary>
		/// Serializes using the object's runtime type rather than the declared object type.
		/// </summary>
		public void insert(object doc) { coll.InsertOne(doc.ToBsonDocument(doc.GetType())); }
    }
}
