#!/bin/sh
# Stand-in printer: a CUPS queue "PDF" that prints to PDF files, so Print... has a printer to
# preview on a machine with none. Run as root; needs Debian's cups and printer-driver-cups-pdf.
set -e
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
sleep 1
lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
