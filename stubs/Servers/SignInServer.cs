// Stand-in for WeChat's sign-in service (api.weixin.qq.com /sns/...): the three OAuth calls, on 127.0.0.1.
using System.Collections.Generic;

namespace LocalServers
{
    /// <summary>
    /// Holds codes and tokens in memory under the server's lock; a matching appid and secret trade
    /// a code, removed once used, for a new token, and /sns/auth and /sns/userinfo accept that
    /// token only with its user's openid.
    /// </summary>
    public class SignInServer : ServiceServer
    {
        public class User
        {
            public string openid;
            public string unionid;
            public string nickname;
            public int sex;
            public string province;
            public string city;
            public string country;
            public string headimgurl;
        }

        readonly string appId;
        readonly string appSecret;
        readonly Dictionary<string, User> codes = new Dictionary<string, User>();
        readonly Dictionary<string, User> tokens = new Dictionary<string, User>();

        public SignInServer(string appId, string appSecret)
        {
            this.appId = appId;
            this.appSecret = appSecret;
        }

        /// <summary>
        /// The authorization code the WeChat app hands out when this user signs in; it is good once.
        /// </summary>
        public void AddCode(string code, User user)
        {
            lock (this)
            {
                codes[code] = user;
            }
        }

        protected override string Answer(string path, Dictionary<string, string> args)
        {
            User user;
            switch (path)
            {
                case "/sns/oauth2/access_token":
                    if (Arg(args, "appid") != appId || Arg(args, "secret") != appSecret)
                    {
                        return Error(40125, "invalid appsecret");
                    }
                    if (Arg(args, "grant_type") != "authorization_code" || !codes.TryGetValue(Arg(args, "code"), out user))
                    {
                        return Error(40029, "invalid code");
                    }
                    codes.Remove(Arg(args, "code"));
                    string token = "token-" + (tokens.Count + 1) + "-" + user.openid;
                    tokens[token] = user;
                    // The token never lapses here and /sns/oauth2/refresh_token is not served (it
                    // gives 404), unlike WeChat, where an access token expires after expires_in
                    // seconds and can be refreshed.
                    return "{\"access_token\":" + Quote(token) + ",\"expires_in\":7200,\"refresh_token\":" + Quote("refresh-" + token)
                        + ",\"openid\":" + Quote(user.openid) + ",\"scope\":\"snsapi_userinfo\",\"unionid\":" + Quote(user.unionid) + "}";
                case "/sns/auth":
                    if (!tokens.TryGetValue(Arg(args, "access_token"), out user))
                    {
                        return Error(40001, "invalid credential, access_token is invalid or not latest");
                    }
                    if (user.openid != Arg(args, "openid"))
                    {
                        return Error(40003, "invalid openid");
                    }
                    return Error(0, "ok");
                case "/sns/userinfo":
                    if (!tokens.TryGetValue(Arg(args, "access_token"), out user))
                    {
                        return Error(40001, "invalid credential, access_token is invalid or not latest");
                    }
                    if (user.openid != Arg(args, "openid"))
                    {
                        return Error(40003, "invalid openid");
                    }
                    return "{\"openid\":" + Quote(user.openid) + ",\"nickname\":" + Quote(user.nickname) + ",\"sex\":" + user.sex
                        + ",\"province\":" + Quote(user.province) + ",\"city\":" + Quote(user.city) + ",\"country\":" + Quote(user.country)
                        + ",\"headimgurl\":" + Quote(user.headimgurl) + ",\"privilege\":[],\"unionid\":" + Quote(user.unionid) + "}";
            }
            return null;
        }

        static string Error(int code, string message)
        {
            return "{\"errcode\":" + code + ",\"errmsg\":" + Quote(message) + "}";
        }
    }
}
