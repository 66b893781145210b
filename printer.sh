#!/usr/bin/env bash
# Makes sure a default printer exists, for the recharge and sale tickets. Where none is configured,
# CUPS's PDF printer (Debian's cups and printer-driver-cups-pdf) stands in for the shop's ticket
# printer and each ticket lands as a PDF in ~/PDF; a machine's own default printer is left alone.
set -euo pipefail
if ! lpstat -r | grep -q "^scheduler is running"; then
  cupsd
  until lpstat -r | grep -q "^scheduler is running"; do sleep 0.2; done
fi
if ! lpstat -d | grep -q "^system default destination"; then
  lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
  lpadmin -d PDF
fi
