using DoNetCommon.Http;
using Xunit;

namespace DoNetCommon.Http.Tests
{
    public class HttpTests
    {
        [Fact]
        public void GetParamsReadsNamedValue()
        {
            string paramsStr = "a=1&b=two&c=x=y";
            Assert.Equal("two", paramsStr.GetParams("b"));
            Assert.Equal("x=y", paramsStr.GetParams("c"));
            Assert.Null(paramsStr.GetParams("z"));
        }
    }
}
