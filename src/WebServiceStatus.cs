/// <summary>
/// Web-service result codes; SERVER_EXCEPTION is 101 and INTERNET_ERROR 102 by implicit numbering.
/// </summary>
public class WebServiceStatus
{
    public enum Status
    {
        OK = 1,
        ERROR = 2,
        AUTHORIZATION_EXCEPTION = 100,
        SERVER_EXCEPTION,
        INTERNET_ERROR,
    }
}
