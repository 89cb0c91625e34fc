namespace SpiderInterface
{
    /// <summary>
    /// 请求与返回后的处理器
    /// </summary>
    public interface IHTTPTamper
    {
        /// <summary>
        /// 发送请求前的处理，处理cookie、header、纠正url
        /// </summary>
        /// <param name="request">请求信息</param>
        void BeforeRequest(RequestEntry request);

        /// <summary>
        /// 发送请求后，将处理返回的数据。
        /// </summary>
        /// <param name="response">结果信息</param>
        void AfterResponse(ResponseEntry response);
    }
}
