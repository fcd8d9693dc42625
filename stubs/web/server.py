#!/usr/bin/env python3
"""Stand-in for the two web services the program asks (used when it runs on this machine).

GET /translate?langpair=enfr&q=hello+world  translates word by word through a small glossary
    of each language pair the web search page offers, keeping the words it does not know.
GET /version  answers the latest version of the program, read from the file latest-version
    beside this script (or the file given with --version-file) at each request.
It listens on 127.0.0.1 only; src/QuickIT/App.config holds the addresses the program uses.
"""
import argparse
import os
import re
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

# English words and their translation, one dictionary per language the page offers
# ("sp" Spanish, "it" Italian, "fr" French, "gm" German, "pt" Portuguese).
GLOSSARY = {
    "fr": {"hello": "bonjour", "world": "monde", "good": "bon", "morning": "matin",
           "thank": "merci", "you": "vous", "the": "le", "house": "maison", "cat": "chat"},
    "sp": {"hello": "hola", "world": "mundo", "good": "buen", "morning": "día",
           "thank": "gracias", "you": "tú", "the": "el", "house": "casa", "cat": "gato"},
    "it": {"hello": "ciao", "world": "mondo", "good": "buon", "morning": "giorno",
           "thank": "grazie", "you": "tu", "the": "il", "house": "casa", "cat": "gatto"},
    "gm": {"hello": "hallo", "world": "welt", "good": "guten", "morning": "morgen",
           "thank": "danke", "you": "du", "the": "das", "house": "haus", "cat": "katze"},
    "pt": {"hello": "olá", "world": "mundo", "good": "bom", "morning": "dia",
           "thank": "obrigado", "you": "você", "the": "o", "house": "casa", "cat": "gato"},
}


def translate(text, pair):
    """English to a language, or that language back to English; unknown words stay."""
    source, target = pair[:2], pair[2:4]
    if source == "en":
        words = GLOSSARY.get(target, {})
    else:
        words = {foreign: english for english, foreign in GLOSSARY.get(source, {}).items()}
    return re.sub(r"\w+", lambda m: words.get(m.group(0).lower(), m.group(0)), text)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        query = {key: values[0] for key, values in parse_qs(url.query).items()}
        if url.path == "/translate":
            self.answer(200, translate(query.get("q", ""), query.get("langpair", "")))
        elif url.path == "/version":
            with open(self.server.version_file, encoding="utf-8") as version:
                self.answer(200, version.read().strip())
        else:
            self.answer(404, "not found")

    def answer(self, status, text):
        body = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--version-file", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "latest-version"))
    arguments = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", arguments.port), Handler)
    server.version_file = arguments.version_file
    print("web stand-in listening on 127.0.0.1:%d" % arguments.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
