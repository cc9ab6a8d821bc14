#!/usr/bin/env python3
"""Stand-in for the log collection server LogUploader (010_WeltenoHost) posts to, with the user's
consent: POST <endpoint> stores the gzip body under <folder>/<x-sx-install>/<x-sx-file>.gz (with the
request's x-sx-* headers beside it); DELETE <endpoint> removes everything that install sent.
GET /stored/<install> lists what is kept for an install (for checks).
Serves on 127.0.0.1 only, over plain HTTP; LogUploader's address is HTTPS, so a test hands it an
HttpMessageHandler that delivers its requests here.
Start:  python3 stubs/logs/logs_stub.py [--port 8772] [--folder DIR]
Prints "listening <port>" once ready (--port 0 picks a free port).
"""
import argparse, json, os, re, shutil, sys, tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SAFE = re.compile(r"^[A-Za-z0-9._-]{1,120}$")

class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):
        sys.stderr.write("logs-stub: " + fmt % args + "\n")

    def answer(self, code, body=b""):
        self.send_response(code)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def install(self):
        value = self.headers.get("x-sx-install", "")
        return value if SAFE.match(value) else None

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", "0")))
        install, name = self.install(), self.headers.get("x-sx-file", "")
        if install is None or not SAFE.match(name):
            self.answer(400)
            return
        folder = os.path.join(self.server.folder, install)
        os.makedirs(folder, exist_ok=True)
        with open(os.path.join(folder, name + ".gz"), "wb") as f:
            f.write(body)
        with open(os.path.join(folder, name + ".json"), "w") as f:
            json.dump({k: v for k, v in self.headers.items() if k.lower().startswith("x-sx-")}, f)
        self.answer(200)

    def do_DELETE(self):
        install = self.install()
        if install is None:
            self.answer(400)
            return
        shutil.rmtree(os.path.join(self.server.folder, install), ignore_errors=True)
        self.answer(200)

    def do_GET(self):
        parts = self.path.strip("/").split("/")
        if len(parts) != 2 or parts[0] != "stored" or not SAFE.match(parts[1]):
            self.answer(404)
            return
        folder = os.path.join(self.server.folder, parts[1])
        names = sorted(n[:-3] for n in os.listdir(folder) if n.endswith(".gz")) if os.path.isdir(folder) else []
        self.answer(200, json.dumps(names).encode())

def main():
    parser = argparse.ArgumentParser(description="log upload stand-in")
    parser.add_argument("--port", type=int, default=8772)
    parser.add_argument("--folder", default=os.path.join(tempfile.gettempdir(), "logs-stub"))
    args = parser.parse_args()
    os.makedirs(args.folder, exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    server.daemon_threads = True
    server.folder = args.folder
    print("listening %d" % server.server_port, flush=True)
    server.serve_forever()

if __name__ == "__main__":
    main()
