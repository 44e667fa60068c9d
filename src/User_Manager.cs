using ExchangeApi;
using UnityEngine;

/// <summary>
/// Keeps the client of the exchange whose API keys were authorized last.
/// </summary>
public class User_Manager : MonoBehaviour
{
    public static ExchangeClient ExchangeClient;

    public static void Authorize_API_Credentials(string exchange_name, string public_key, string private_key, string api_passphrase)
    {
        ExchangeClient = new ExchangeClient(exchange_name, public_key, private_key, api_passphrase);
    }

    public static void Set_Trading_Pair(ExchangeClient exchange_client, string exchange_name, string trading_pair)
    {
        exchange_client.TradingPair = trading_pair;
    }
}
