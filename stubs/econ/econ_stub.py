#!/usr/bin/env python3
"""Stand-in for the economic calendar servers the program reads (EconCalendarSource, EarningsSource,
EconPushFeed/EconWebSocket in 010_WeltenoHost): the week's agenda (Forex Factory JSON layout), the
Nasdaq earnings and Nasdaq-100 tables, and the push server (an access address, then a WebSocket that
pushes one figure update and one breaking news item).

Serves on 127.0.0.1 only. Start:  python3 stubs/econ/econ_stub.py [--port 8770] [--calendar FILE]
Point the program at it in <data dir>/appsettings.local.json:
  {"Econ": {"CalendarUrl": "http://127.0.0.1:8770/calendar", "PushUrl": "http://127.0.0.1:8770/push",
            "EarningsUrl": "http://127.0.0.1:8770/earnings?date={date}", "Nasdaq100Url": "http://127.0.0.1:8770/nasdaq100"}}
Prints "listening <port>" once ready (--port 0 picks a free port).
"""
import argparse, base64, hashlib, json, os, struct, sys, threading, time
from datetime import datetime, timedelta, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse

def default_calendar():
    # One high-importance US figure, due a minute ago in New York time (UTC-5 in winter).
    at = datetime.now(timezone(timedelta(hours=-5))).replace(microsecond=0) - timedelta(minutes=1)
    return [{"title": "Non-Farm Employment Change", "country": "USD", "date": at.isoformat(),
             "impact": "High", "forecast": "180K", "previous": "150K"}]

def event_id(row):
    # The id the program gives a row without one: ff|yyyy-MM-dd|country|title.
    country = {"USD": "US", "EUR": "EU", "GBP": "UK", "JPY": "JP", "CAD": "CA"}.get(row["country"], row["country"])
    return row.get("id") or "ff|%s|%s|%s" % (row["date"][:10], country, row["title"])

def pushes(calendar):
    first = calendar[0]
    return [{"type": "updates", "items": [{"id": event_id(first), "actual": "227K"}]},
            {"type": "news", "items": [{"id": "n1", "title": "Fed officials signal a pause", "level": "critical",
                                        "breaking": True, "labels": "Fed", "source": "stub",
                                        "published": datetime.now(timezone.utc).isoformat()}]}]

def ws_frame(text):
    data = text.encode()
    n = len(data)
    head = bytes([0x81]) + (bytes([n]) if n < 126 else bytes([126]) + struct.pack(">H", n) if n < 65536 else bytes([127]) + struct.pack(">Q", n))
    return head + data

class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):
        sys.stderr.write("econ-stub: " + fmt % args + "\n")

    def send_json(self, body):
        data = json.dumps(body).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        path = urlparse(self.path).path
        if path == "/calendar":
            self.send_json(self.server.calendar)
        elif path == "/push":
            self.send_json({"url": "ws://127.0.0.1:%d/socket" % self.server.server_port, "ticket": "stub-ticket"})
        elif path == "/earnings":
            self.send_json({"data": {"rows": self.server.earnings}})
        elif path == "/nasdaq100":
            self.send_json({"data": {"data": {"rows": self.server.nasdaq100}}})
        elif path == "/socket" and self.headers.get("Upgrade", "").lower() == "websocket":
            self.socket_session()
        else:
            self.send_error(404)

    def socket_session(self):
        key = self.headers["Sec-WebSocket-Key"]
        accept = base64.b64encode(hashlib.sha1((key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11").encode()).digest()).decode()
        self.send_response(101)
        self.send_header("Upgrade", "websocket")
        self.send_header("Connection", "Upgrade")
        self.send_header("Sec-WebSocket-Accept", accept)
        self.end_headers()
        self.wfile.flush()
        time.sleep(self.server.push_delay)  # lets the program read the agenda the update refers to
        for message in pushes(self.server.calendar):
            self.wfile.write(ws_frame(json.dumps(message)))
            self.wfile.flush()
        # Then wait for the client to close (or drop) the connection.
        try:
            while self.rfile.read(2):
                pass
        except OSError:
            pass
        self.close_connection = True

def main():
    parser = argparse.ArgumentParser(description="economic calendar stand-in")
    parser.add_argument("--port", type=int, default=8770)
    parser.add_argument("--calendar", help="agenda JSON file (Forex Factory layout); default: one NFP row due now")
    parser.add_argument("--earnings", help="JSON list of earnings rows (symbol, name, time, marketCap, epsForecast)")
    parser.add_argument("--nasdaq100", help="JSON list of Nasdaq-100 rows (symbol, marketCap)")
    parser.add_argument("--push-delay", type=float, default=1.0, help="seconds between the socket opening and the pushes")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    load = lambda f, d: json.load(open(f)) if f else d
    server.calendar = load(args.calendar, None) or default_calendar()
    server.earnings = load(args.earnings, [])
    server.nasdaq100 = load(args.nasdaq100, [])
    server.push_delay = args.push_delay
    print("listening %d" % server.server_port, flush=True)
    server.serve_forever()

if __name__ == "__main__":
    main()
