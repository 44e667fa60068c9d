// Stand-in for the exchanges' API client: keeps the keys and the trading pair it is given and
// reaches no exchange.
namespace ExchangeApi
{
    public class ExchangeClient
    {
        public string Exchange { get; }
        public string PublicKey { get; }
        public string PrivateKey { get; }
        public string Passphrase { get; }
        public string TradingPair { get; set; }

        public ExchangeClient(string exchange, string publicKey, string privateKey, string passphrase)
        {
            Exchange = exchange;
            PublicKey = publicKey;
            PrivateKey = privateKey;
            Passphrase = passphrase;
        }
    }

    public class TradingPair
    {
        public string Name { get; set; }
    }
}
