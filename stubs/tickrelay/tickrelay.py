#!/usr/bin/env python3
"""Stand-in for the HTTPS tick relay (the "Sources DxFeed" remote address) that the program's
RemoteTickSource, CachedTickSource, CashBarSource, OptionsFlowSource and GexFeed call.

It serves what FOLDER holds, in the layout LocalTickFiles reads:
  FOLDER/{PRODUCT}/{yyyy-MM-dd}.parquet   a session's ticks  GET ticks/{PRODUCT}/days, ticks/{PRODUCT}/{day}.parquet
  FOLDER/bars/{SYMBOL}/{day}.parquet      cash bars          GET ticks/bars/{SYMBOL}/days, .../{day}.parquet
  FOLDER/flow/{SYMBOL}/{day}.parquet      options flow       GET ticks/flow/{SYMBOL}/days, .../{day}.parquet
  FOLDER/stream.jsonl                     GEX events, one {"id": ..., "d": {...}} a line, sent (and lines appended
                                          later) as server-sent events on GET ticks/stream?products=&cash=&linked=&flow=
Days are listed as {"days": ["yyyy-MM-dd", ...]}; files carry an ETag and answer 304 to a matching If-None-Match;
"....parquet.partial" files are never served. Every request needs "Authorization: Bearer TOKEN", else 403.
Whatever precedes "ticks/" in the path is ignored, so the base address may end in /api/v1 or not.

  python3 stubs/tickrelay/tickrelay.py FOLDER --port 8765 --token TOKEN
"""
import argparse, json, os, re, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

DAY_FILE = re.compile(r"^\d{4}-\d{2}-\d{2}\.parquet$")
SEGMENT = re.compile(r"^[A-Za-z0-9_-][A-Za-z0-9_.-]*$")


def wanted(event_id, query):
    """Whether a GEX event belongs to what the stream URL asked for (see GexFeed's query)."""
    ask = {k: set(v[0].split(",")) - {""} for k, v in query.items()}
    linked = query.get("linked", [""])[0]
    parts = event_id.split(":")
    if len(parts) == 3:
        return (parts[0] == "levels" and linked in ("1", "full")) or (parts[0] == "strikes" and linked == "full")
    if len(parts) != 2:
        return False
    kind, symbol = parts
    if kind in ("levels", "profile"):
        return symbol in ask.get("products", set()) | ask.get("cash", set())
    return symbol in ask.get({"bar": "cash", "flow": "flow"}.get(kind, ""), set())


class Relay(BaseHTTPRequestHandler):
    folder = "."
    token = ""

    def do_GET(self):
        url = urlsplit(self.path)
        if self.headers.get("Authorization", "") != "Bearer " + self.token:
            return self.answer(403, b"jeton refuse\n", "text/plain")
        m = re.search(r"(?:^|/)ticks/(.*)$", unquote(url.path))
        parts = m.group(1).strip("/").split("/") if m else []
        if parts == ["stream"]:
            return self.stream(parse_qs(url.query))
        if len(parts) < 2 or not all(SEGMENT.match(p) for p in parts):
            return self.answer(404, b"", "text/plain")
        path = os.path.join(self.folder, *parts[:-1])
        if parts[-1] == "days":
            if not os.path.isdir(path):
                return self.answer(404, b"", "text/plain")
            days = sorted(n[:10] for n in os.listdir(path) if DAY_FILE.match(n))
            return self.answer(200, json.dumps({"days": days}).encode(), "application/json")
        path = os.path.join(path, parts[-1])
        if not DAY_FILE.match(parts[-1]) or not os.path.isfile(path):
            return self.answer(404, b"", "text/plain")
        st = os.stat(path)
        etag = '"%x-%x"' % (st.st_size, st.st_mtime_ns)
        if self.headers.get("If-None-Match") == etag:
            return self.answer(304, None, None, etag)
        with open(path, "rb") as f:
            self.answer(200, f.read(), "application/octet-stream", etag)

    def answer(self, code, body, kind, etag=None):
        self.send_response(code)
        if etag:
            self.send_header("ETag", etag)
        if body is not None:
            self.send_header("Content-Type", kind)
            self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if body:
            self.wfile.write(body)

    def stream(self, query):
        """Sends the events of stream.jsonl, then those appended to it, with a comment every 15 s."""
        self.send_response(200)
        self.send_header("Content-Type", "text/event-stream")
        self.send_header("Cache-Control", "no-cache")
        self.end_headers()
        source, offset, quiet = os.path.join(self.folder, "stream.jsonl"), 0, time.monotonic()
        try:
            while True:
                if os.path.isfile(source):
                    with open(source, "rb") as f:
                        f.seek(offset)
                        lines = f.read().split(b"\n")
                        offset += sum(len(l) + 1 for l in lines[:-1])
                    for line in lines[:-1]:
                        try:
                            event_id = json.loads(line).get("id", "")
                        except (ValueError, AttributeError):
                            continue
                        if isinstance(event_id, str) and wanted(event_id, query):
                            self.wfile.write(b"data: " + line.strip() + b"\n\n")
                            quiet = time.monotonic()
                if time.monotonic() - quiet > 15:
                    self.wfile.write(b": keep-alive\n\n")
                    quiet = time.monotonic()
                self.wfile.flush()
                time.sleep(0.5)
        except (BrokenPipeError, ConnectionResetError):
            pass


def main():
    p = argparse.ArgumentParser(description="Stand-in for the tick relay, serving FOLDER on 127.0.0.1.")
    p.add_argument("folder")
    p.add_argument("--port", type=int, default=8765)
    p.add_argument("--token", required=True)
    a = p.parse_args()
    Relay.folder, Relay.token = os.path.abspath(a.folder), a.token
    server = ThreadingHTTPServer(("127.0.0.1", a.port), Relay)
    server.daemon_threads = True
    print(f"tickrelay: {Relay.folder} on http://127.0.0.1:{server.server_port}", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
