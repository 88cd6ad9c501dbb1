# Stand-in for Taobao's search server, as an HTTP proxy.
import json, sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, quote, urlsplit

shops = [line.split() for line in open(sys.argv[1], encoding='utf-8')]


def card(shop):
    dsr = []
    for i in (4, 5, 6):
        mean = sum(float(s[i]) for s in shops) / len(shops)
        gap = round(float(shop[i]) - mean, 6)
        text = '高于' if gap > 0 else '低于' if gap < 0 else '持平'
        dsr.append({'text': text, 'rate': '%.2f%%' % abs(100 * gap / mean), 'score': shop[i]})
    names = ('isTmall', 'ratesum', 'matchDescription', 'serviceAttitude', 'deliverySpeed')
    value = dict(zip(names, [shop[2] == 'true'] + shop[3:7]), dsr=dsr, favorableRate=shop[7], nick=shop[1])
    return json.dumps(value, separators=(',', ':'))


class Taobao(BaseHTTPRequestHandler):
    def do_GET(self):
        query = parse_qs(urlsplit(self.path).query, keep_blank_values=True, encoding='gbk')
        if 'sid' in query:
            body = card(next(s for s in shops if s[0] == query['sid'][0]))
        else:
            items = [s for s in shops for title, n in zip(s[8::2], s[9::2]) if query['q'][0] in title for _ in range(int(n))]
            body = "count:'%d',\n" % len(items) if items else ''
            for s in items[int(query['s'][0]):][:44]:
                body += 'sid=%s" nick="%s"\n' % (s[0], quote(s[1], encoding='gbk'))
        self.send_response(200)
        self.end_headers()
        self.wfile.write(body.encode())


HTTPServer(('127.0.0.1', int(sys.argv[2])), Taobao).serve_forever()
