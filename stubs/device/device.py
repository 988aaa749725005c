#!/usr/bin/env python3
"""Stand-in for the mining devices that PribeNex manages: not a device and not its firmware.

Serves the device HTTP API that the program calls from a small state per device: frequency and
voltage (set through /api/FreqVoltageSet), boot time (reset by restart, reboot and firmware
upload), the requests it received with their times (its log) and hash-rate samples taken every
SAMPLE_SECONDS from its frequency and the time.

Usage: device.py ADDRESS [ADDRESS ...]   ADDRESS is host or host:port (port 80 by default);
each address is one independent device, for example: device.py 127.0.0.2:8081 127.0.0.3:8081
"""
import json
import math
import sys
import threading
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

BOARDS = 3
SAMPLE_SECONDS = 2


class Device:
    def __init__(self, address):
        self.address = address
        self.lock = threading.Lock()
        self.frequency = 500    # MHz, effi_pll
        self.voltage = 1200     # mV, effi_volt
        self.firmware = 0       # firmware bodies received
        self.log = []
        self.samples = []
        self.boot()
        self.sample()

    def boot(self):
        self.booted = time.time()

    def uptime(self):
        return int(time.time() - self.booted)

    def board_rates(self, at):
        """Hash rate of each board in kH/s; it follows the frequency."""
        return [int(self.frequency * 0.32e6 * (1 + 0.02 * math.sin(at / 60 + i))) for i in range(BOARDS)]

    def sample(self):
        now = int(time.time())
        self.samples.append((now, self.board_rates(now)))
        del self.samples[:-500]

    def note(self, text):
        self.log.append(time.strftime('%Y-%m-%d %H:%M:%S') + ' ' + text)
        del self.log[:-1000]

    def info(self):
        rates = self.board_rates(time.time())
        uptime = self.uptime()
        temp = round(40 + self.frequency * self.voltage / 40000, 1)
        accepted = uptime * sum(rates) // 10 ** 10
        return {
            'power': round(self.voltage / 1000 * self.frequency * 0.03, 2), 'voltage': 5000.0,
            'current': round(self.voltage * self.frequency * 0.006, 1), 'fanSpeed': min(100, int(temp * 1.2)),
            'temp': temp, 'hashRate': round(sum(rates) / 1e6, 2), 'bestDiff': '%dK' % (accepted * 7),
            'freeHeap': 160000, 'coreVoltage': self.voltage, 'coreVoltageActual': self.voltage - 10,
            'frequency': self.frequency, 'ssid': 'lan', 'wifiPass': '', 'wifiStatus': 'Connected!',
            'sharesAccepted': accepted, 'sharesRejected': accepted // 50, 'uptimeSeconds': uptime,
            'ASICModel': 'BM1366', 'minerModel': '', 'stratumURL': 'pool.lan', 'stratumPort': 3333,
            'stratumUser': 'worker.' + self.address.replace('.', '_').replace(':', '_'),
            'version': '2.1.%d' % self.firmware, 'runningPartition': 'ota_%d' % (self.firmware % 2),
            'flipscreen': 1, 'invertscreen': 0, 'invertfanpolarity': 1, 'autofanspeed': 1,
            'fanspeed': 100, 'initMiner': 'lucky'}

    def freq_voltage(self):
        rates = self.board_rates(time.time())
        errors = self.uptime() // 600
        return {'success': True, 'AllHash': round(sum(rates) / 1e6, 2), 'uptime': self.uptime(),
                'Boards': [{'dHash': r, 'dHErr': errors, 'sVola': self.voltage} for r in rates],
                'effi_pll': self.frequency, 'effi_volt': self.voltage, 'bin': '1',
                'nonceRatio': '%.2f%%' % (100 - errors / 100), 'powerType': '1'}

    def set_freq_voltage(self, body):
        try:
            values = json.loads(body)
            frequency, voltage = int(values['effi_pll']), int(values['effi_volt'])
        except (ValueError, KeyError, TypeError):
            return {'code': 1, 'msg': 'effi_pll and effi_volt must be numbers'}
        self.frequency, self.voltage = frequency, voltage
        return {'code': 0}

    def restart(self, body):
        try:
            allowed = json.loads(body)[0]['pass'] == '123456'
        except (ValueError, KeyError, IndexError, TypeError):
            allowed = False
        if not allowed:
            return {'code': 1, 'msg': 'wrong pass'}
        self.boot()
        return {'code': 0}

    def reboot(self, body):
        self.boot()
        return {'code': 0}

    def handle(self, method, path, body):
        """Returns (status, reply); the reply is a dict, or bytes sent as they are."""
        text = body.decode('utf-8', 'replace')
        if path == '/api/system/OTA' and method == 'POST':
            self.firmware += 1
            self.boot()
            return 200, b''
        routes = {
            ('GET', '/api/system/info'): lambda: self.info(),
            ('POST', '/api/system/restart'): lambda: self.restart(text),
            ('GET', '/api/reboot'): lambda: self.reboot(text),
            ('POST', '/api/reboot'): lambda: self.reboot(text),
            ('GET', '/api/FreqVoltageGet'): lambda: self.freq_voltage(),
            ('POST', '/api/FreqVoltageSet'): lambda: self.set_freq_voltage(text),
            ('GET', '/api/cgminerLog'): lambda: {'success': True, 'logs': '\n'.join(self.log)},
            ('GET', '/api/getHashRatesFunc'): lambda: {'code': 0, 'data': json.dumps(
                [{str(at): {'board%d' % i: r for i, r in enumerate(rates)}} for at, rates in self.samples])},
        }
        if (method, path) not in routes:
            return 404, {'code': 404, 'msg': 'no route'}
        return 200, routes[(method, path)]()


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'

    def answer(self):
        device = self.server.device
        body = self.rfile.read(int(self.headers.get('Content-Length') or 0))
        with device.lock:
            status, reply = device.handle(self.command, self.path, body)
            if self.path != '/api/cgminerLog':
                shown = ('%d bytes' % len(body)) if self.path == '/api/system/OTA' else body.decode('utf-8', 'replace')
                code = '' if isinstance(reply, bytes) or 'code' not in reply else 'code %d' % reply['code']
                device.note(' '.join(filter(None, [self.command, self.path, shown, '->', str(status), code])))
        data = reply if isinstance(reply, bytes) else json.dumps(reply).encode()
        self.send_response(status)
        self.send_header('Content-Type', 'application/json')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    do_GET = do_POST = do_PATCH = answer

    def log_message(self, format, *args):
        pass


def main(addresses):
    if not addresses:
        sys.exit(__doc__)
    servers = []
    for address in addresses:
        host, _, port = address.partition(':')
        server = ThreadingHTTPServer((host, int(port or 80)), Handler)
        server.daemon_threads = True
        server.device = Device(address)
        servers.append(server)
        print('device stand-in on http://%s' % address, flush=True)
    for server in servers:
        threading.Thread(target=server.serve_forever, daemon=True).start()
    while True:
        time.sleep(SAMPLE_SECONDS)
        for server in servers:
            with server.device.lock:
                server.device.sample()


if __name__ == '__main__':
    main(sys.argv[1:])
