#!/usr/bin/env bash
# The printer (a device): Debian's cups with printer-driver-cups-pdf. Starts cupsd if it is not
# running and makes the cups-pdf queue "PDF" the default printer; each print job becomes a PDF
# file under the printing user's ~/PDF (cups-pdf.conf "Out"), which is how a print is checked.
set -eu
running() { lpstat -r 2>/dev/null | grep -q "scheduler is running"; }
running || { cupsd; for i in $(seq 50); do running && break; sleep 0.2; done; }
lpstat -p PDF >/dev/null 2>&1 ||
	lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
[ "$(lpstat -d 2>/dev/null)" = "system default destination: PDF" ] || lpadmin -d PDF
