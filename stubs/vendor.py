"""Stand-in for the vendor's server (ixdavo): it is not the real server.

It serves what the program asks of it: the version check (API/CheckVer.php, from versions.json
beside this file), the QR image (qrcode.png, a blank placeholder), the licence check
(API/Lisence_DoiChieuMS01.php, which always refuses) and the updater (UPDATE/Update.exe, built
from Update.cs beside this file with Mono's mcs).
Usage: python3 stubs/vendor.py PORT
"""
import json
import os
import struct
import subprocess
import sys
import tempfile
import urllib.parse
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))


def blank_png(size=64):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = b"".join(b"\0" + b"\xff" * (3 * size) for _ in range(size))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", size, size, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b""))


def check_version(query):
    with open(os.path.join(HERE, "versions.json"), encoding="utf-8") as f:
        version = json.load(f).get(query.get("TenPhanMem", [""])[0])
    return {"success": True, "PhienBan": version} if version else {"success": False}


def check_licence(query):
    macskcb = query.get("macskcb", [""])[0].strip()
    if not macskcb:
        return {"success": False, "message": "Thiếu mã CSKCB"}
    return {"success": False, "message": "Mã CSKCB %s chưa được cấp license" % macskcb}


def updater():
    exe = os.path.join(tempfile.mkdtemp(), "Update.exe")
    subprocess.run(["mcs", "-out:" + exe, os.path.join(HERE, "Update.cs")], check=True, stdout=subprocess.DEVNULL)
    with open(exe, "rb") as f:
        return f.read()


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        query = urllib.parse.parse_qs(url.query)
        if url.path == "/API/CheckVer.php":
            self.answer("application/json; charset=utf-8", json.dumps(check_version(query)).encode("utf-8"))
        elif url.path == "/API/Lisence_DoiChieuMS01.php":
            self.answer("application/json; charset=utf-8", json.dumps(check_licence(query), ensure_ascii=False).encode("utf-8"))
        elif url.path == "/qrcode.png":
            self.answer("image/png", blank_png())
        elif url.path == "/UPDATE/Update.exe":
            self.answer("application/octet-stream", updater())
        else:
            self.send_error(404)

    def answer(self, content_type, data):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
