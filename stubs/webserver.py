#!/usr/bin/env python3
"""Stand-in for the weather service and the program's website, which cannot be reached here.
The program reaches it through http_proxy. It answers:
  /ds_ver.php                  the newest version, given as the second argument
  any path with ?weather=CITY  the forecast for CITY from weather.txt beside this file, in the
                               xml_api_reply format, its days of the week counted from today;
                               an unknown city gets problem_cause.
Usage: webserver.py PORT VERSION"""
import datetime, os, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import quoteattr

WEEKDAYS = ["周一", "周二", "周三", "周四", "周五", "周六", "周日"]


def forecast(city):
    """One (condition, icon, low, high) a day, in the data file's order."""
    with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "weather.txt"), encoding="utf-8") as f:
        return [line.split()[1:] for line in f if line.split() and line.split()[0] == city]


def weather_xml(city):
    days = forecast(city)
    if not days:
        body = '<problem_cause data=""/>'
    else:
        today = datetime.date.today()
        body = "<forecast_information><city data=%s/></forecast_information>" % quoteattr(city)
        for i, (condition, icon, low, high) in enumerate(days):
            day = WEEKDAYS[(today + datetime.timedelta(days=i)).weekday()]
            body += ('<forecast_conditions><day_of_week data="%s"/><low data="%s"/><high data="%s"/>'
                     '<icon data="/ig/images/weather/%s"/><condition data=%s/></forecast_conditions>'
                     % (day, low, high, icon, quoteattr(condition)))
    return '<?xml version="1.0" encoding="utf-8"?><xml_api_reply version="1"><weather>%s</weather></xml_api_reply>' % body


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query)
        if url.path == "/ds_ver.php":
            self.answer("text/plain", sys.argv[2])
        elif "weather" in query:
            self.answer("text/xml; charset=utf-8", weather_xml(query["weather"][0]))
        else:
            self.send_error(404)

    def answer(self, content_type, text):
        data = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
