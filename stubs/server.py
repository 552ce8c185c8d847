#!/usr/bin/env python3
"""Stand-in for the bralaRio web server (www.reminders.example).

It listens on 127.0.0.1 and is reached as the program's HTTP proxy (http_proxy), so each
request line holds the full URL. Accounts come from a JSON file and are kept in memory.

    python3 server.py PORT ACCOUNTS_JSON LATEST_VERSION SETUP_EXE
"""
import hashlib
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PORT, ACCOUNTS_FILE, LATEST_VERSION, SETUP_EXE = sys.argv[1:5]
with open(ACCOUNTS_FILE) as f:
    ACCOUNTS = json.load(f)
NUDGES = []


def field(query, name):
    return query.get(name, [""])[0]


def logged_in(form):
    for account in ACCOUNTS:
        password = hashlib.md5(account["password"].encode()).hexdigest()
        if account["eMail"] == field(form, "userID") and password == field(form, "pass"):
            return account
    return None


def details(account, form, query):
    friends = ["FRIEND:%s:%s:%s" % (f["id"], f["name"], f["number"]) for f in account["friends"]]
    return ",".join([account["custID"], account["first"], account["last"], account["advance"],
                     str(account["balance"]), account["userType"]] + friends)


def save_nudge(account, form, query):
    friends = [f for f in field(query, "friends").split(",") if f]
    repeat_count = field(query, "repeatCount")
    count = (1 + len(friends)) * ((int(repeat_count) if repeat_count.isdigit() else 0) + 1)
    if count > account["balance"]:
        return "Error: balance too low for %d nudges" % count
    nudge = {name: field(query, name) for name in
             ("custID", "date", "time", "type", "advance", "message", "repeats", "repeatCount", "friends")}
    NUDGES.append(nudge)
    account["balance"] -= count
    print("  stored nudge %s, %d taken off" % (json.dumps(nudge), count), flush=True)
    return "success,%d" % account["balance"]


def send_sms(account, form, query):
    recipients = [r for r in [field(query, "recipient")] + field(query, "recipientList").split(",") if r]
    if not recipients or len(recipients) > account["balance"]:
        return "Error: balance too low or no recipient"
    account["balance"] -= len(recipients)
    print("  SMS from %s to %s: %s" % (field(query, "senderName"), ", ".join(recipients),
                                      field(query, "inputText")), flush=True)
    return "Success,%d" % account["balance"]


PAGES = {
    "/retrieveMidaZaDetails.php": details,
    "/midaZaSaveNudge.php": save_nudge,
    "/midaZaSendSMS.php": send_sms,
}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, status, body, content_type="text/plain"):
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.handle_page({})

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        self.handle_page(parse_qs(self.rfile.read(length).decode("ascii", "replace")))

    def handle_page(self, form):
        print("%s %s" % (self.command, self.path), flush=True)
        url = urlsplit(self.path)
        query = parse_qs(url.query, keep_blank_values=True)
        if url.path == "/midaZaVersion.php":
            text = LATEST_VERSION
        elif url.path == "/midaZa_Setup_%s.exe" % LATEST_VERSION:
            with open(SETUP_EXE, "rb") as f:
                self.answer(200, f.read(), "application/octet-stream")
            print("  sent the setup of version %s" % LATEST_VERSION, flush=True)
            return
        elif url.path in PAGES:
            account = logged_in(form)
            text = PAGES[url.path](account, form, query) if account else "notloggedin"
        else:
            self.answer(404, b"Not Found")
            return
        print("  answered: %s" % text, flush=True)
        self.answer(200, text.encode())

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    httpd = ThreadingHTTPServer(("127.0.0.1", int(PORT)), Handler)
    print("reminders server stand-in on 127.0.0.1:%s, latest version %s" % (PORT, LATEST_VERSION), flush=True)
    httpd.serve_forever()
