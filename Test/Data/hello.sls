(define (greet name)
  (string-append "Hello from Scheme, " name))
(display (greet (hashtable-ref get "name" "stranger")) response)
