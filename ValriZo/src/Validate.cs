/*
 * Tests a string for dotted IPv4 form: null or empty gives false, otherwise one anchored regex
 * decides.
 */
using System;
using System.Text.RegularExpressions;

namespace ValriZo {
    /// <summary>
    /// 数据验证
    /// </summary>
    public class Validate {
        /// <summary>
        /// 是否为IPv4地址 (four dot-separated numbers 0-255)
        /// </summary>
        public static bool IsIp(string ip) {
            if (string.IsNullOrEmpty(ip)) {
                return false;
            }
            return Regex.IsMatch(ip, @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        }
    }
}
