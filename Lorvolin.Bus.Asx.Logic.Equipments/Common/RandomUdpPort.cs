/*
 * Picks random even UDP port numbers from a shared range that defaults to 50000 to 59998. Both
 * methods take the same lock, so a range change never interleaves with a pick.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 映像受信に使うUDPポート番号を範囲内から乱数で選ぶクラスです。
    /// ポートは偶数番号（RTP）とその次の番号（RTCP）を組で使います。
    /// </summary>
    public static class RandomUdpPort
    {
        /// <summary>最小ポート番号</summary>
        private static int _minPort = 50000;

        /// <summary>最大ポート番号</summary>
        private static int _maxPort = 59998;

        /// <summary>乱数</summary>
        private static Random _random = new Random();

        /// <summary>同期オブジェクト</summary>
        private static object _syncRoot = new object();

        /// <summary>
        /// 使用するポート番号の範囲を設定します。
        /// </summary>
        /// <param name="minPort">最小ポート番号</param>
        /// <param name="maxPort">最大ポート番号</param>
        public static void setPortDuration(int minPort, int maxPort)
        {
            lock (_syncRoot)
            {
                _minPort = minPort;
                // The maximum is clamped to at least the minimum; for example, (50010, 50000)
                // becomes 50010 to 50010.
                _maxPort = Math.Max(minPort, maxPort);
            }
        }

        /// <summary>
        /// 範囲内の偶数のポート番号を返します。
        /// </summary>
        /// <returns>ポート番号</returns>
        public static int NextPortNumber()
        {
            lock (_syncRoot)
            {
                int first = (_minPort % 2 == 0) ? _minPort : _minPort + 1;
                // For example, the range 50001 to 50010 gives first 50002 and count
                // (50010-50002)/2+1 = 5. The range 50001 to 50001 gives count 1, because -1/2
                // truncates to 0.
                int count = (_maxPort - first) / 2 + 1;
                if (count < 1)
                {
                    return first;
                }
                // Random.Next(count) yields 0 to count-1, so the port is always even and lies
                // between first and first+2*(count-1).
                return first + _random.Next(count) * 2;
            }
        }
    }
}
