/*
 * Fetches a city's forecast as XML over HTTP and makes one WeatherEntity from each
 * forecast_conditions element, in document order. Each field is read from the data attribute of a
 * child element. A WebException gives an empty list, and a missing child element gives an empty
 * string for that field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;

namespace CalendarNotepad
{
    /// <summary>
    /// 天气预报
    /// </summary>
    public static class Weather
    {
        private const string ApiUrl = "http://www.weather-service.example/ig/api?hl=zh-cn&weather=";

        /// <summary>
        /// 从天气服务获取城市的天气预报, 第一项为今天; an unknown city or an unreachable service gives
        /// an empty list.
        /// </summary>
        public static List<WeatherEntity> GetXMLFromAPI(string city)
        {
            List<WeatherEntity> weathers = new List<WeatherEntity>();
            XmlDocument doc = new XmlDocument();
            try
            {
                // The city is percent-escaped as UTF-8, so a name such as 北京 can go in the query
                // string.
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(ApiUrl + Uri.EscapeDataString(city));
                request.Method = "GET";
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                    doc.Load(stream);
            }
            catch (WebException)
            {
                // Only web errors are caught here; XML that doc.Load cannot parse throws
                // XmlException to the caller.
                return weathers;
            }
            foreach (XmlNode node in doc.SelectNodes("/xml_api_reply/weather/forecast_conditions"))
            {
                WeatherEntity ent = new WeatherEntity();
                ent.DayOfWeek = Data(node, "day_of_week");
                ent.Low = Data(node, "low");
                ent.High = Data(node, "high");
                ent.Con = Data(node, "condition");
                // Keeps only the icon's file name; for example, "/ig/images/weather/sunny.gif"
                // gives "sunny.gif".
                ent.Img = Path.GetFileName(Data(node, "icon"));
                weathers.Add(ent);
            }
            return weathers;
        }

        private static string Data(XmlNode node, string name)
        {
            // The indexer returns the first child element with this name, or null if there is
            // none.
            XmlElement e = node[name];
            return e == null ? string.Empty : e.GetAttribute("data");
        }
    }
}
