// Stand-in for the game's pay server (/pay/appPay, /pay/payStatus), on 127.0.0.1: every order stays unpaid.
using System.Collections.Generic;

namespace LocalServers
{
    /// <summary>
    /// Keeps placed orders in memory under the server's lock: /pay/appPay adds one numbered by its
    /// position ("order-1", "token-1"), and /pay/payStatus finds it by orderid, answering retcode 2
    /// when absent and 1 otherwise.
    /// </summary>
    public class PayServer : ServiceServer
    {
        public class Order
        {
            public string orderid;
            public string gid;
            public string pid;
            public string tokenId;
        }

        readonly List<Order> orders = new List<Order>();

        /// <summary>
        /// The orders placed so far, oldest first.
        /// </summary>
        public Order[] Orders
        {
            get
            {
                lock (this)
                {
                    return orders.ToArray();
                }
            }
        }

        protected override string Answer(string path, Dictionary<string, string> args)
        {
            switch (path)
            {
                case "/pay/appPay":
                    Order order = new Order();
                    order.orderid = "order-" + (orders.Count + 1);
                    order.gid = Arg(args, "gid");
                    order.pid = Arg(args, "pid");
                    order.tokenId = "token-" + (orders.Count + 1);
                    orders.Add(order);
                    return "{\"retcode\":0,\"msg\":\"ok\",\"tokenId\":" + Quote(order.tokenId) + ",\"orderid\":" + Quote(order.orderid) + "}";
                case "/pay/payStatus":
                    Order found = orders.Find(o => o.orderid == Arg(args, "orderid"));
                    if (found == null)
                    {
                        return "{\"retcode\":2,\"msg\":\"no such order\"}";
                    }
                    return "{\"retcode\":1,\"msg\":\"unpaid\"}";
            }
            return null;
        }
    }
}
