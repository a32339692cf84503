#!/usr/bin/env python3
# Stand-in for the SOGEXPERT web API, which cannot be reached from here: it answers the routes
# that Omnilink's SOGEXPERT class calls, with the data of sogexpert.json beside this file.
# Usage: python3 stubs/sogexpert.py PORT   (serves on 127.0.0.1:PORT until stopped)
import json
import os
import secrets
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "sogexpert.json"), encoding="utf-8") as data_file:
    DATA = json.load(data_file)
api_tokens = set()
user_tokens = {}

UNAUTHORIZED = (401, {"message": "Unauthorized"})
NOT_FOUND = (404, {"message": "Not Found"})


def of_societe(items, societe_id):
    return [item for item in items if item["societe_id"] == societe_id]


def auth(body, token):
    if body.get("login") != DATA["api"]["login"] or body.get("password") != DATA["api"]["password"]:
        return UNAUTHORIZED
    token = secrets.token_hex(16)
    api_tokens.add(token)
    return 200, {"token": token}


def liciel_auth(body, token):
    wanted = (body.get("societe_id"), body.get("login"), body.get("password"))
    users = [user for user in DATA["users"] if (user["societe_id"], user["login"], user["password"]) == wanted]
    if token not in api_tokens or len(users) != 1:
        return UNAUTHORIZED
    token = secrets.token_hex(16)
    user_tokens[token] = users[0]
    return 200, {"token": token}


def societes(body, token):
    return (200, of_societe(DATA["agences"], body.get("societe_id"))) if token in api_tokens else UNAUTHORIZED


def operateurs(body, token):
    return (200, of_societe(DATA["operateurs"], body.get("societe_id"))) if token in api_tokens else UNAUTHORIZED


def userinfo(body, token):
    if token not in user_tokens:
        return UNAUTHORIZED
    return 200, {key: value for key, value in user_tokens[token].items() if key != "password"}


def liste(body, token):
    if token not in user_tokens:
        return UNAUTHORIZED
    dossiers = of_societe(DATA["dossiers"], user_tokens[token]["societe_id"])
    return 200, [{"dossier_id": dossier["dossier_id"], "reference": dossier["reference"]} for dossier in dossiers]


def detail(body, token):
    if token not in user_tokens:
        return UNAUTHORIZED
    for dossier in of_societe(DATA["dossiers"], user_tokens[token]["societe_id"]):
        if str(dossier["dossier_id"]) == str(body.get("dossier_id")):
            return 200, dossier
    return NOT_FOUND


ROUTES = {"/auth": auth, "/liciel/auth": liciel_auth, "/liciel/societes": societes,
          "/liciel/operateurs": operateurs, "/liciel/userinfo": userinfo, "/liciel/liste": liste,
          "/liciel/detail": detail}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        raw = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        try:
            body = json.loads(raw or b"{}")
        except ValueError:
            body = {}
        route = ROUTES.get(self.path)
        status, payload = route(body, self.headers.get("Authorization", "")) if route else NOT_FOUND
        answer = json.dumps(payload, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
