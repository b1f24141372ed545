// A stand-in for the program's server, which cannot be had here. It serves Login only: it checks
// the posted LoginDto against a users file of "name password" lines and answers with a new token.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using MyWork.Linux;

namespace ServerStub
{
    public static class Program
    {
        // Usage: ServerStub.exe <listen-url> <users-file>, the url ending in "/".
        public static void Main(string[] args)
        {
            var users = File.ReadAllLines(args[1])
                .Select(l => l.Trim().Split(new[] { ' ' }, 2))
                .Where(p => p.Length == 2)
                .ToList();
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("Server stand-in listening on " + args[0]);
            while (true)
            {
                var context = listener.GetContext();
                var response = context.Response;
                if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/Login"))
                    response.StatusCode = 404;
                else
                {
                    var login = (LoginDto)new DataContractJsonSerializer(typeof(LoginDto)).ReadObject(context.Request.InputStream);
                    if (users.Any(p => p[0] == login.Username && CryptographyHelper.Encrypt(p[1]) == login.PasswordHash))
                    {
                        response.ContentType = "application/json";
                        new DataContractJsonSerializer(typeof(Guid)).WriteObject(response.OutputStream, Guid.NewGuid());
                    }
                    else
                        response.StatusCode = 401;
                }
                response.Close();
            }
        }
    }
}
