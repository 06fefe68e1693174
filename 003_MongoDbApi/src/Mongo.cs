namespace MongoDbApi
{
    public class Mongo
    {
        public void connect(string host, int port, string username, string password) { }
		public void select_db(string name) { }
		public void select_coll(string collection) { }
		public void insert(object doc) { }
    }
}
