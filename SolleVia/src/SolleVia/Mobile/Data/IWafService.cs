namespace SolleVia.Mobile.Data
{
    /// <summary>
    /// Gives the data services the current web-application-firewall token, which they send as the
    /// x-aws-waf-token header. An empty answer means no token is known yet.
    /// </summary>
    public interface IWafService
    {
        string GetToken();
    }
}
