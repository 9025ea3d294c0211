/*
 * Exercises the values, restrict and parent routes in memory through create, read, update and
 * delete round trips. Each test looks up the rows it added by a phone number that no other test
 * uses.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using WebApplicationFyp;
using Xunit;

namespace Tests
{
    public class ApiTests
    {
        private readonly HttpClient client;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own in-process server
        /// over the real route table, with no network involved.
        /// </summary>
        public ApiTests()
        {
            HttpConfiguration config = new HttpConfiguration();
            WebApiConfig.Register(config);
            this.client = new HttpClient(new HttpServer(config));
        }

        private JArray Send(HttpMethod method, string path, string body = null)
        {
            HttpRequestMessage request = new HttpRequestMessage(method, "http://localhost/api/" + path);
            if (body != null)
            {
                request.Content = new StringContent(body, System.Text.Encoding.UTF8, "application/json");
            }
            // Any non-success status throws here and fails the test. .Result blocks until the send
            // completes.
            HttpResponseMessage response = this.client.SendAsync(request).Result.EnsureSuccessStatusCode();
            // Only GET bodies are parsed, and always as a JSON array. Even a by-id GET is read as
            // an array, which is why callers use Single() or Assert.Empty on it.
            return method == HttpMethod.Get ? JArray.Parse(response.Content.ReadAsStringAsync().Result) : null;
        }

        [Fact]
        public void Children()
        {
            // Posts two children with the same number. Single below then expects that only the
            // first one, Ali, was kept.
            Send(HttpMethod.Post, "values", "{Name:'Ali',Number:'0300-1',Status:'on'}");
            Send(HttpMethod.Post, "values", "{Name:'Ahmed',Number:'0300-1'}");
            JToken child = Send(HttpMethod.Get, "values").Single(x => (string)x["Number"] == "0300-1");
            Assert.Equal("Ali", (string)child["Name"]);
            int cid = (int)child["Cid"];
            // The PUT changes the number to 0300-2, so later reads go by cid rather than by
            // number.
            Send(HttpMethod.Put, "values/" + cid, "{Name:'Sara',Number:'0300-2',Status:'off'}");
            Assert.Equal("Sara", (string)Send(HttpMethod.Get, "values/" + cid).Single()["Name"]);
            Send(HttpMethod.Delete, "values/" + cid);
            // After the delete, the by-id GET is expected to succeed with an empty array rather
            // than an error status.
            Assert.Empty(Send(HttpMethod.Get, "values/" + cid));
        }

        [Fact]
        public void Restrictions()
        {
            Send(HttpMethod.Post, "values", "{Name:'Ali',Number:'0300-3'}");
            int cid = (int)Send(HttpMethod.Get, "values").Single(x => (string)x["Number"] == "0300-3")["Cid"];
            Send(HttpMethod.Post, "restrict", "{Cid:" + cid + ",RestrictedArea:'Mall'}");
            // Cid -1 matches no child, and the assertion below expects that row not to be stored.
            Send(HttpMethod.Post, "restrict", "{Cid:-1,RestrictedArea:'Park'}");
            JArray all = Send(HttpMethod.Get, "restrict");
            Assert.Contains(all, x => (string)x["RestrictedArea"] == "Mall");
            Assert.DoesNotContain(all, x => (int)x["Cid"] == -1);
            // restrict/{id} is read here with the child's Cid, but the PUT and DELETE below use
            // the restriction's own Id.
            int id = (int)Send(HttpMethod.Get, "restrict/" + cid).Single()["Id"];
            // The body is a bare JSON string holding the new area name.
            Send(HttpMethod.Put, "restrict/" + id, "'School'");
            Assert.Equal("School", (string)Send(HttpMethod.Get, "restrict/" + cid).Single()["RestrictedArea"]);
            Send(HttpMethod.Delete, "restrict/" + id);
            Assert.Empty(Send(HttpMethod.Get, "restrict/" + cid));
        }

        [Fact]
        public void Parents()
        {
            Send(HttpMethod.Post, "parent", "{Name:'Asad',Number:3001,Email:'a@b.pk',Password:'x'}");
            // Uses the same Number as Asad, so the Single below expects only one parent with 3001
            // to exist.
            Send(HttpMethod.Post, "parent", "{Name:'Bilal',Number:3001}");
            int pid = (int)Send(HttpMethod.Get, "parent").Single(x => (int)x["Number"] == 3001)["Pid"];
            // parent/3001 looks a parent up by Number, while the PUT and DELETE below address it
            // by Pid.
            Assert.Equal("Asad", (string)Send(HttpMethod.Get, "parent/3001").Single()["Name"]);
            // Joins both GET results as text and checks that the word Password appears in neither.
            Assert.DoesNotContain("Password", Send(HttpMethod.Get, "parent").ToString() + Send(HttpMethod.Get, "parent/3001"));
            Send(HttpMethod.Put, "parent/" + pid, "{Name:'Omar',Number:3002,Email:'o@b.pk'}");
            Assert.Equal("Omar", (string)Send(HttpMethod.Get, "parent/3002").Single()["Name"]);
            Send(HttpMethod.Delete, "parent/" + pid);
            Assert.Empty(Send(HttpMethod.Get, "parent/3002"));
        }
    }
}
