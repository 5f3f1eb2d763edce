"""Stand-in for the insurance (BHXH) assessment gateway: it is not the real gateway.

It serves the two calls of GuiHoSo09BH_Async: the token (POST api/token/take/) and the upload
of the 09/BH adjustment dossier (POST api/HSDCTT12/GuiHoSoDieuChinh09BH). Accounts come from
accounts.json beside this file. Every answer is HTTP 200 with the gateway's code in maKetQua.
Usage: python3 stubs/gateway.py PORT
"""
import base64
import binascii
import hashlib
import itertools
import json
import os
import re
import secrets
import sys
import urllib.parse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, "accounts.json"), encoding="utf-8") as f:
    # The program sends the upper-case MD5 hex of the password.
    ACCOUNTS = {a["username"]: hashlib.md5(a["password"].encode("ascii")).hexdigest().upper() for a in json.load(f)}
TOKENS = {}  # (access_token, id_token) -> username
RECEIPTS = itertools.count(1)
SIGNATURE = "{http://www.w3.org/2000/09/xmldsig#}Signature"


def take_token(form):
    username = form.get("username", [""])[0]
    password = form.get("password", [""])[0]
    if not username or not password:
        return {"maKetQua": "101"}
    if ACCOUNTS.get(username) != password:
        return {"maKetQua": "401"}
    key = {"access_token": secrets.token_hex(16), "id_token": secrets.token_hex(16)}
    TOKENS[(key["access_token"], key["id_token"])] = username
    return {"maKetQua": "200", "APIKey": key}


def receive_dossier(headers, body):
    username = TOKENS.get((headers.get("accessToken"), headers.get("tokenId")))
    try:
        data = json.loads(body)
    except ValueError:
        return {"maKetQua": "205"}
    if username is None or username != data.get("username"):
        return {"maKetQua": "401"}
    try:
        xml = base64.b64decode(data.get("file_hs") or "", validate=True)
    except (binascii.Error, ValueError):
        return {"maKetQua": "205"}
    if not xml.strip():
        return {"maKetQua": "205"}
    try:
        root = ET.fromstring(xml)
    except ET.ParseError:
        return {"maKetQua": "204"}
    if root.tag != "HOSO_DIEUCHINH_GD" or root.findtext("TT_HOSO/TT_MAU/MA_CSKCB") != data.get("ma_cskcb"):
        return {"maKetQua": "123"}
    for field in ("NGAY_VAO", "NGAY_RA"):
        if not re.fullmatch(r"\d{12}", root.findtext("TT_HOSO/TT_XML1/" + field) or ""):
            return {"maKetQua": "202"}
    if root.find("CHUKYDONVI/" + SIGNATURE) is None:
        return {"maKetQua": "125"}
    return {"maKetQua": "200", "maGiaoDich": "%s-%06d" % (data["ma_cskcb"], next(RECEIPTS))}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        path = urllib.parse.urlsplit(self.path).path
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if path == "/api/token/take/":
            answer = take_token(urllib.parse.parse_qs(body.decode("utf-8")))
        elif path == "/api/HSDCTT12/GuiHoSoDieuChinh09BH":
            answer = receive_dossier(self.headers, body)
        else:
            self.send_error(404)
            return
        data = json.dumps(answer, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
