// Stand-in for NinjaTrader 7: NinjaTrader.Cbi (instrument, connection, market depth, install folder). Not NinjaTrader's code.
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

namespace NinjaTrader.Cbi
{
    public enum ConnectionStatus { Connected, Connecting, ConnectionLost, Disconnected }
    public enum Provider { Replay, Simulator }
    public enum Priority { High, Medium, Low }
    public enum MarketDataType { Ask, Bid, Last }

    public class ConnectOptions
    {
        public Provider Provider { get; internal set; } = Provider.Replay;
    }

    public class Connection
    {
        public DateTime Now { get; internal set; }
        public ConnectOptions Options { get; } = new ConnectOptions();
        public ConnectionStatus PriceStatus { get; set; } = ConnectionStatus.Connected;
    }

    public static class Core
    {
        public static string InstallDir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("NINJATRADER_INSTALLDIR");
                return string.IsNullOrEmpty(dir) ? AppDomain.CurrentDomain.BaseDirectory : dir;
            }
        }
    }

    public static class Globals
    {
        public static readonly DateTime MinDate = new DateTime(1800, 1, 1);
    }

    public static class License
    {
        public static string MachineId
        {
            get
            {
                using (var md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                    return BitConverter.ToString(hash).Replace("-", "");
                }
            }
        }
    }

    public class MasterInstrument
    {
        internal MasterInstrument(string name, double tickSize) { Name = name; TickSize = tickSize; }
        public string Name { get; }
        public double TickSize { get; }
        public double Round2TickSize(double price)
        {
            return Math.Round(Math.Round(price / TickSize, MidpointRounding.AwayFromZero) * TickSize, 10);
        }
    }

    public class Instrument
    {
        public Instrument(string fullName, double tickSize)
        {
            FullName = fullName;
            MasterInstrument = new MasterInstrument(fullName.Split(' ')[0], tickSize);
        }
        public string FullName { get; }
        public MasterInstrument MasterInstrument { get; }
        public override string ToString() { return FullName; }
    }

    public class MarketDepthRow
    {
        public MarketDepthRow(double price, long volume) { Price = price; Volume = volume; }
        public double Price { get; }
        public long Volume { get; }
    }

    public class MarketDepthRowCollection : CollectionBase
    {
        public MarketDepthRow this[int index] { get { return (MarketDepthRow)InnerList[index]; } }

        internal void Set(int position, double price, long volume)
        {
            if (volume <= 0) { if (position < InnerList.Count) InnerList.RemoveAt(position); }
            else if (position < InnerList.Count) InnerList[position] = new MarketDepthRow(price, volume);
            else InnerList.Add(new MarketDepthRow(price, volume));
        }
    }

    public class MarketDepth
    {
        public MarketDepthRowCollection Ask { get; } = new MarketDepthRowCollection();
        public MarketDepthRowCollection Bid { get; } = new MarketDepthRowCollection();
    }

    public class MarketDepthEventArgs : EventArgs
    {
        public MarketDepthEventArgs(MarketDepth depth, MarketDataType type, int position, double price, long volume)
        {
            MarketDepth = depth; MarketDataType = type; Position = position; Price = price; Volume = volume;
        }
        public MarketDepth MarketDepth { get; }
        public string MarketMaker { get { return ""; } }
        public MarketDataType MarketDataType { get; }
        public int Position { get; }
        public double Price { get; }
        public long Volume { get; }
    }
}
