/*
 * Checks that reply JSON maps onto RootObject both with a nested data object and without one.
 */
using System.Text.Json;
using DataAraneid;
using Xunit;

namespace Tests
{
    public class RootObjectTests
    {
        [Fact]
        public void ReplyDeserializesWithAndWithoutData()
        {
            RootObject reply = JsonSerializer.Deserialize<RootObject>(
                "{\"logid\":7,\"code\":\"0\",\"msg\":\"ok\",\"data\":{\"html\":\"<p>hi</p>\"}}");
            Assert.Equal(7, reply.logid);
            Assert.Equal("0", reply.code);
            Assert.Equal("ok", reply.msg);
            Assert.Equal("<p>hi</p>", reply.data.html);

            // Leaving out the data member gives a null reply.data rather than an empty object, so
            // callers must check it.
            reply = JsonSerializer.Deserialize<RootObject>("{\"logid\":8,\"code\":\"1\",\"msg\":\"none\"}");
            Assert.Equal(8, reply.logid);
            Assert.Null(reply.data);
        }
    }
}
