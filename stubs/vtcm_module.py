# Stand-in for the VTCM module (a device): speaks the module's side of the serial protocol on a pty.
"""Speaks the module's side of the serial protocol on a pseudo-terminal linked at /dev/ttyUSB<N>.

It prints and answers VTCM Manager's commands ("CMD;\\r\\n") from its own state and, while the port is open, sends
readings of its simulated vehicle a few times a second. A line typed on standard input is sent as it is.
"""
import argparse, atexit, os, re, select, signal, sys, termios, time, tty

GEAR_SETS = ("USFR1", "USFR2", "USFR3", "USFB1", "USFB2", "USFB3", "USF_MIN", "USF_MID", "USF_MAX")


def mode_defaults(n):
    """The settings a mode starts with; every value changes with the commands the program sends."""
    return {"US": [15 + 5 * (n - 1) + 15 * i for i in range(4)], "USFR1": [20] * 4, "USFR2": [50] * 4, "USFR3": [80] * 4,
            "USFB1": [0.0] * 4, "USFB2": [0.0] * 4, "USFB3": [0.0] * 4, "USF_MIN": [20.0 + 5 * i for i in range(4)],
            "USF_MID": [50.0 + 5 * i for i in range(4)], "USF_MAX": [90.0] * 4, "RAMP_START": 20, "RAMP_END": 80, "RAMP_BIAS": 0.0}


class Module:
    def __init__(self):
        self.reset()

    def reset(self):
        self.mode = 0
        self.modes = {n: mode_defaults(n) for n in (1, 2)}
        self.values = {"RPM_MAX": 6000, "MOD_PCT": 50}
        self.sim = False
        self.gas = self.mph = self.last_mph = self.rpm_pct = 0
        self.flt = 0.0
        self.brake = "OFF"
        self.gear = 1
        self.shifts = 0
        self.filters = []
        self.streams = {"CAN1": False, "CAN2": False, "TEST_RPM": False}

    def settings(self):
        return self.modes.get(self.mode, self.modes[1])

    # ---- what the module reports
    def mod_line(self):
        desc = "Mode %d" % self.mode if self.mode else "Disabled"
        return "MOD=[%d][%s][%d];" % (self.mode, desc, 1 if self.mode else 0)

    def table_lines(self):
        us = self.settings()["US"]
        return ["UST=" + "".join("[%d]" % u for u in us) + ";", "DST=" + "".join("[%d]" % (u - 5) for u in us) + ";"]

    def rpm(self):
        return self.rpm_pct * int(self.values["RPM_MAX"]) // 100

    def firmness(self, gear, pedal):
        """Firmness percent at a pedal position: a weighted rise to USF_MIN at USFR1, then straight
        to USF_MID at USFR2 and USF_MAX at USFR3, each part bent by its USFBn bias."""
        s, i = self.settings(), min(gear, 4) - 1
        points = [(0, 0.0)] + [(s["USFR%d" % k][i], s[key][i]) for k, key in ((1, "USF_MIN"), (2, "USF_MID"), (3, "USF_MAX"))]
        for k in range(3):
            (x0, y0), (x1, y1) = points[k], points[k + 1]
            if pedal <= x1 or k == 2:
                f = min(1.0, max(0.0, (pedal - x0) / (x1 - x0))) if x1 > x0 else 1.0
                y = y0 + (y1 - y0) * (f * f if k == 0 else f) + s["USFB%d" % (k + 1)][i] * 4 * f * (1 - f)
                return round(min(max(y, 0.0), 100.0), 1)

    def ramp(self, pedal):
        s = self.settings()
        start, end = int(s["RAMP_START"]), int(s["RAMP_END"])
        f = min(1.0, max(0.0, (pedal - start) / (end - start))) if end > start else 1.0
        return int(min(100, max(0, 100 * f + float(s["RAMP_BIAS"]) * 4 * f * (1 - f))))

    def readings(self):
        """One round of readings; the gear follows MPH against the shift points."""
        us = self.settings()["US"]
        target = 1 + sum(1 for u in us if self.mph >= u)
        lines = []
        gear = self.gear
        while gear < 5 and self.mph >= us[gear - 1]:
            gear += 1
        while gear > 1 and self.mph < us[gear - 2] - 5:
            gear -= 1
        if gear != self.gear:
            lines.append("SFC=%s;" % ("US" if gear > self.gear else "DS"))
            self.gear, self.shifts = gear, self.shifts + 1
        self.flt += (self.gas - self.flt) * 0.3
        sf = self.firmness(self.gear, self.gas) if self.mode else 0.0
        mf = round(int(self.values["MOD_PCT"]) * self.gas / 100.0, 1) if self.mode else 0.0
        lines += ["RPM=%d;" % self.rpm(), "MPH=%d;D=%d;" % (self.mph, self.mph - self.last_mph),
                  "GAS=[%d][%d][%d];" % (self.gas, self.ramp(self.gas), round(self.flt)), "BRK=%s;" % self.brake,
                  "GRP=[D][%d][%d];" % (target, self.gear), "FIRM=[%.1f][%.1f];" % (sf, mf),
                  "SFV=[%d][%.2f][%d][%.2f];" % (sf, sf * 0.14, mf, mf * 0.14),
                  "TCC=%s;" % ("L" if self.gear >= 3 and self.gas < 60 else "U"), "TXC=%d;" % self.shifts]
        self.last_mph = self.mph
        if self.streams["TEST_RPM"]:
            lines.append("TEST=%d;" % self.rpm())
        return lines + self.can_frames()

    def can_frames(self):
        rpm = self.rpm()
        frames = [("C1", "002", [rpm >> 8, rpm & 255, self.mph]), ("C1", "003", [0, 0, 0, self.brake == "ON", ord("D")]),
                  ("C1", "02C", [0, 0, self.gas * 255 // 100]), ("C2", "11D", [0, 0, 0, 0, 0, 0]),
                  ("C2", "1A6", [0, self.mode])]
        out = []
        for bus, cid, data in frames:
            key = "%s:%s" % (bus, cid)
            if (key in self.filters) if self.filters else self.streams["CAN" + bus[1]]:
                out.append("%s=%s%d%s;" % (bus, cid, len(data), "".join("%02X" % int(b) for b in data)))
        return out

    # ---- what the program sends
    def command(self, line):
        key, _, value = line.partition("=")
        key = key.strip()
        s = self.settings()
        if key == "V?":
            return ["VERSION=VTCM stand-in 1.0;"]
        if key in ("CONFIG_REFRESH", "CONFIG_REPORT"):
            head = ["VTCM_OK=True;"] if key == "CONFIG_REFRESH" else ["%s=%s;" % (k, "".join("%s[%s]" % kv for kv in sorted(v.items())) if isinstance(v, dict) else v)
                                                                   for k, v in sorted(self.values.items())]
            return head + [self.mod_line()] + self.table_lines() + ["KEY=OUT;"]
        if key.upper() == "FLUSH":
            return self.readings()
        if key == "REBOOT":
            self.reset()
            return ["VERSION=VTCM stand-in 1.0;"]
        if key == "MODE" and value.isdigit():
            self.mode = int(value) if int(value) in self.modes else 0
            return [self.mod_line()] + self.table_lines()
        if key == "FV" and value.isdigit():
            gear = int(value)
            return ["FVB%d=%s;" % (gear, "".join("%d[%s]" % (p, self.firmness(gear, p)) for p in range(100)))]
        if key == "MSG_FLTRS":
            self.filters = re.findall(r"F\d\[([^\]]*)\]", value)
            return []
        if re.fullmatch(r"US\d\d", key) and value.isdigit():
            s["US"][int(key[2]) - 1] = int(value)
            return self.table_lines()
        if key in self.streams and value in ("0", "1"):
            self.streams[key] = value == "1"
            return []
        indexed = re.fullmatch(r"I\[(\d+)\]V\[([-\d.]+)\]", value)
        if indexed and key in GEAR_SETS:
            s[key][int(indexed.group(1))] = float(indexed.group(2))
        elif indexed:
            self.values.setdefault(key, {})[int(indexed.group(1))] = indexed.group(2)
        elif key == "SIM":
            self.sim = value == "1"
        elif key in ("GAS", "MPH", "RPM") and value.isdigit():
            setattr(self, {"GAS": "gas", "MPH": "mph", "RPM": "rpm_pct"}[key], int(value))
        elif key == "BRK":
            self.brake = value
        elif key in ("RAMP_START", "RAMP_END", "RAMP_BIAS"):
            s[key] = value
        elif value:
            self.values[key] = value
        return []


def open_port(link):
    master, slave = os.openpty()
    tty.setraw(slave, termios.TCSANOW)
    name = os.ttyname(slave)
    # Closing this end lets the module tell whether the program has the port open.
    os.close(slave)
    if link is None:
        n = 0
        while os.path.lexists("/dev/ttyUSB%d" % n):
            n += 1
        link = "/dev/ttyUSB%d" % n
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(name, link)
    atexit.register(lambda: os.path.lexists(link) and os.remove(link))
    return master, link


def main():
    parser = argparse.ArgumentParser(description=__doc__)
    parser.add_argument("--link", help="port name to create (default: the first free /dev/ttyUSB<N>)")
    parser.add_argument("--rate", type=float, default=4.0, help="readings a second")
    args = parser.parse_args()
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    master, link = open_port(args.link)
    os.set_blocking(master, False)
    print("VTCM module stand-in on %s: pick it in Serial Port > Connect" % link, flush=True)
    module, pending, inputs, next_round = Module(), b"", [master, sys.stdin], time.time()
    while True:
        ready, _, _ = select.select(inputs, [], [], max(0.0, next_round - time.time()))
        out = []
        if sys.stdin in ready:
            typed = sys.stdin.readline()
            if typed:
                out.append(typed.strip())
            else:
                inputs.remove(sys.stdin)
        try:
            data = os.read(master, 4096) if master in ready else b""
            is_open = True
        except OSError:
            data, is_open = b"", False
            time.sleep(0.1)
        pending += data
        while b"\n" in pending:
            raw, pending = pending.split(b"\n", 1)
            line = raw.decode("ascii", "replace").strip().rstrip(";")
            if line:
                print(line, flush=True)
                out += module.command(line)
        if time.time() >= next_round:
            next_round = time.time() + 1.0 / args.rate
            if is_open:
                out += module.readings()
        if out and is_open:
            try:
                os.write(master, "".join(line + "\n" for line in out).encode("ascii"))
            except BlockingIOError:
                pass


if __name__ == "__main__":
    main()
