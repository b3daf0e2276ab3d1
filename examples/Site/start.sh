#!/bin/bash
# Serves the example site on http://127.0.0.1:$PORT/ (8080 when unset) with nginx and
# fastcgi-mono-server4 (Debian packages nginx-light and mono-fastcgi-server4), in the foreground
# until stopped. The site is put together in a temporary folder: this folder's pages, the library
# in bin/, and the library's own web files (the localization page and its strings).
set -e
root=$(cd "$(dirname "$0")/../.." && pwd)
port=${PORT:-8080}
run=$(mktemp -d)
chmod 755 "$run"
trap 'kill $fastcgi 2>/dev/null; rm -rf "$run"' EXIT

dotnet build "$root/src/RadEditor.csproj" -c Release -o "$run/site/bin" -nologo -v quiet -clp:ErrorsOnly
cp "$root"/examples/Site/*.aspx "$root"/examples/Site/*.xml "$run/site/"
cp "$root/src/RadEditorUtils/Localization.aspx" "$root/src/RadEditorUtils/Localization.en-US.xml" "$run/site/"

cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
	access_log off;
	client_body_temp_path $run/body;
	fastcgi_temp_path $run/fastcgi;
	server {
		listen 127.0.0.1:$port;
		root $run/site;
		location / {
			fastcgi_pass 127.0.0.1:$((port + 1));
			include /etc/nginx/fastcgi_params;
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_param PATH_INFO "";
		}
	}
}
CONF

fastcgi-mono-server4 /applications=/:"$run/site/" /socket=tcp:127.0.0.1:$((port + 1)) &
fastcgi=$!
echo "Example site: http://127.0.0.1:$port/Default.aspx (Ctrl+C stops it)"
nginx -c "$run/nginx.conf"
